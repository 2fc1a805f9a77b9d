using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.JSInterop;
using Syncfusion.Blazor;
using Syncfusion.Blazor.HeatMap;
using Syncfusion.Blazor.HeatMap.Internal;
using System;
using System.Threading.Tasks;
namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the HeatMap Cell Border.
    /// </summary>
    public class HeatMapCellBorder : SfBaseComponent
    {
        /// <summary>
        ///  Get the parent component (HeatMapCellSettings) instance
        /// </summary>
        [CascadingParameter]
        private HeatMapCellSettings parent { get; set; }

        /// <summary>
        /// Get the child content of the cell border
        /// </summary>
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the color of the cell border.
        /// </summary>
        [Parameter]
        public string Color { get; set; } = HeatMapHelper.HeatmapThemeStyle.CellBorder;

        /// <summary>
        /// Sets the width of the cell border.
        /// </summary>
        [Parameter]
        public int Width { get; set; } = 1;

        /// <summary>
        /// Sets the radius of the cell border.
        /// </summary>
        [Parameter]
        public int Radius { get; set; }

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperties("Border", this);
        }

        /// <summary>
        /// Helper method to dispose the component
        /// </summary>
        internal override void ComponentDispose()
        {
            this.parent = null;
        }
    }
}
