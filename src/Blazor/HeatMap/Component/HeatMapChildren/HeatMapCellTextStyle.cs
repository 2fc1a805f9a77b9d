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
    /// Represents the HeatMap Cell Text Style settings
    /// </summary>
    public class HeatMapCellTextStyle : SfBaseComponent
    {
        /// <summary>
        ///  Get the parent component (HeatMapCellSettings) instance
        /// </summary>
        [CascadingParameter]
        private HeatMapCellSettings cellStyle { get; set; }

        /// <summary>
        /// Get the child content of the cell text style
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the color of the cell text.
        /// </summary>
        [Parameter]
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Setsthe font family of the cell text.
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Sets the font style of the cell text.
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Sets the font weight of the cell text.
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Sets the size of the cell text.
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "12px";

        /// <summary>
        /// Options to align the cell text.
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Toggles the overflow Options of the cell text.
        /// </summary>
        [Parameter]
        public TextOverflow TextOverflow { get; set; } = TextOverflow.Trim;

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            cellStyle?.UpdateProperties("TextStyle", this);
        }

        /// <summary>
        /// Helper method to dispose the component
        /// </summary>
        internal override void ComponentDispose()
        {
            this.cellStyle = null;
            this.ChildContent = null;
        }
    }
}
