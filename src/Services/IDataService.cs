/*
 * Contract the app registers for reading users one page at a time.
 */
using HeartTrack.Models;

namespace HeartTrack.Services;

public interface IDataService
{
    Task<List<User>> List(int currentPage, int pageSize);
}
