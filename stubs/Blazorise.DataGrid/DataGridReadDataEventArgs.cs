// Stands in for Blazorise's DataGrid, which cannot be had here.
namespace Blazorise.DataGrid;

public record DataGridReadDataEventArgs<TItem>(int Page, int PageSize, CancellationToken CancellationToken = default);
