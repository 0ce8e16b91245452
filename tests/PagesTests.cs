/*
 * bUnit tests render the Tokens and Test pages against the real DataLocalService, whose HttpClient
 * reads files from src/wwwroot on disk.
 */
using Bunit;
using HeartTrack.Pages;
using HeartTrack.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace HeartTrack.Tests;

public class PagesTests : BunitContext
{
    public PagesTests()
    {
        Services.AddSingleton(new HttpClient(new WwwrootHandler()));
        Services.AddLocalization();
        Services.AddScoped<IDataService, DataLocalService>();
        Services.AddSingleton(WebApplication.CreateBuilder().Environment);
    }

    [Fact]
    public void Tokens_shows_ten_users_a_page_under_localized_captions()
    {
        var cut = Render<Tokens>();
        // Eleven rows are one header row plus ten users on the first page.
        cut.WaitForAssertion(() => Assert.Equal(11, cut.FindAll("tr").Count));
        Assert.Equal(["Id", "Username", "First name", "Last name", "Password"], cut.FindAll("th").Select(th => th.TextContent));
        Assert.Equal("Users", cut.Find("h1").TextContent);

        // The second button moves to the next page, which leaves two users plus the header row.
        cut.FindAll("button")[1].Click();
        cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll("tr").Count));
        // With five columns, cell 6 is the second row's Username.
        Assert.Equal("lmichel", cut.FindAll("td")[6].TextContent);
    }

    [Fact]
    public void Test_keeps_the_users_whose_username_holds_the_text_case_ignored()
    {
        var cut = Render<Test>();
        // One paragraph per user, so twelve users are loaded.
        cut.WaitForAssertion(() => Assert.Equal(12, cut.FindAll("p").Count));

        cut.Find("input").Input("DThom");
        Assert.Single(cut.FindAll("p"));
        cut.Find("input").Input("zzz");
        Assert.Empty(cut.FindAll("p"));
    }

    class WwwrootHandler : HttpMessageHandler
    {
        /// <summary>
        /// Answers each request with the file at the request path under src/wwwroot, reached by
        /// climbing four folders from the test binaries.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(new HttpResponseMessage
            {
                Content = new StringContent(File.ReadAllText(AppContext.BaseDirectory + "../../../../src/wwwroot" + request.RequestUri!.AbsolutePath))
            });
    }
}
