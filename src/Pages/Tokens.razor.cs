using Blazorise.DataGrid;
using HeartTrack.Models;
using Microsoft.AspNetCore.Components;
using System.Net.Http.Json;
using Microsoft.Extensions.Localization;

namespace HeartTrack.Pages
{
    public partial class Tokens
    {
        [Inject]
        public HttpClient? Http { get; set; }

        [Inject]
        public NavigationManager? NavigationManager { get; set; }
        [Inject]
        public IStringLocalizer<Tokens>? Localizer { get; set; }

        private List<User>? users;

        private int totalUser;

        //Fonction qui charge les données dans la page grace a fake-data écris dans un json
        private async Task OnReadData(DataGridReadDataEventArgs<User> e)
        {
            if (e.CancellationToken.IsCancellationRequested)
            {
                return;
            }

            // The whole file is fetched and paged in memory: page 3 with a page size of 10 skips
            // 20 users and takes the next 10.
            var response = (await Http.GetFromJsonAsync<User[]>(NavigationManager.BaseUri + "fake-data.json"))
                .Skip((e.Page - 1) * e.PageSize)
                .Take(e.PageSize)
                .ToList();

            // Results are stored only if the read was not cancelled meanwhile, so a stale request
            // never replaces the current page.
            if (!e.CancellationToken.IsCancellationRequested)
            {
                // we want to send back to datagrid total amount of records, so it can correctly calculate
                // total amount of pages
                totalUser = (await Http.GetFromJsonAsync<List<User>>(NavigationManager.BaseUri + "fake-data.json")).Count;
                users = new(response);
            }
        }
    }
}
