/*
 * Fetches the whole fake-data.json from the app's base URI on every call, then slices one page in
 * memory.
 */
using System.Net.Http.Json;
using HeartTrack.Models;
using Microsoft.AspNetCore.Components;

namespace HeartTrack.Services;

public class DataLocalService(HttpClient http, NavigationManager navigationManager) : IDataService
{
    /// <summary>
    /// Pages start at 1: page 2 of size 10 skips 10 users and takes the next 10.
    /// </summary>
    public async Task<List<User>> List(int currentPage, int pageSize) =>
        (await http.GetFromJsonAsync<User[]>(navigationManager.BaseUri + "fake-data.json"))!
            .Skip((currentPage - 1) * pageSize)
            .Take(pageSize)
            .ToList();
}
