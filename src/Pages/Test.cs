/*
 * A page at /test loads users through the data service when it initializes and shows a search box
 * above a grid. The grid holds one paragraph for each user whose username contains the search
 * text. Each keystroke updates SearchText and re-renders, and the render tree is built by hand
 * with fixed sequence numbers.
 */
using HeartTrack.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using HeartTrack.Services;
using Microsoft.AspNetCore.Hosting;

namespace HeartTrack.Pages;

[Route("/test")]
public class Test : ComponentBase
{
    [Inject]
    public IDataService DataService { get; set; }

    [Inject]
    public IWebHostEnvironment WebHostEnvironment { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // Users stays the empty list until this call returns, so the first render shows the
        // loading text.
        Users = await DataService.List(1, 50);
    }

    public IEnumerable<User> Users { get; set; } = new List<User>();

    /// <summary>
    /// This is recomputed on every access. Lowercasing both sides makes the match case-insensitive,
    /// and an empty SearchText matches every user.
    /// </summary>
    private List<User> FilteredUsers => Users.Where(user => user.Username.ToLower().Contains(SearchText.ToLower())).ToList();

    public string SearchText = "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-center bg-blue-100");

        builder.OpenElement(2, "input");
        builder.AddAttribute(3, "class", "border-4 w-1/3 rounded m-6 p-6 h-8 border-blue-300");
        builder.AddAttribute(4, "placeholder", "Search by title");
        // The value attribute, oninput binder and SetUpdatesAttributeName together form two-way
        // binding: each input event assigns SearchText and triggers a re-render.
        builder.AddAttribute(5, "value", BindConverter.FormatValue(SearchText));
        builder.AddAttribute(6, "oninput", EventCallback.Factory.CreateBinder(this, (string value) => SearchText = value, SearchText));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();

        builder.CloseElement();

        // The loading text also shows if the service returned no users.
        if (Users.Any() == false)
        {
            builder.AddMarkupContent(7, "<p>Loading some images...</p>");
        }
        else
        {
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "p-2 grid grid-cols-1 sm:grid-cols-1 md:grid-cols-2 lg:grid-cols-3 xl:grid-cols-3");

            // Reusing sequence 10 is correct here because every paragraph comes from the same spot
            // in the loop.
            foreach (User user in FilteredUsers)
            {
                builder.AddMarkupContent(10, "<p>feur</p>");
            }

            builder.CloseElement();
        }
    }
}
