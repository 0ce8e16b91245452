// Stands in for Blazorise's DataGrid, which cannot be had here.
using Microsoft.AspNetCore.Components;

namespace Blazorise.DataGrid;

public class DataGridColumn<TItem> : ComponentBase
{
    [CascadingParameter] public DataGrid<TItem> Grid { get; set; } = null!;
    [Parameter] public string Field { get; set; } = "";
    [Parameter] public string? Caption { get; set; }

    protected override void OnInitialized() => Grid.Columns.Add(this);
}
