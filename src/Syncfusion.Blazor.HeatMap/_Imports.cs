#pragma warning disable 1591

namespace Syncfusion.Blazor.HeatMap
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Web;
}

#pragma warning restore 1591
