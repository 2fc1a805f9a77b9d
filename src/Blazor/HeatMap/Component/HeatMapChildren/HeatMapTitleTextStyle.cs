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
    /// Represents the HeatMap Title Text Style settings
    /// </summary>
    public class HeatMapTitleTextStyle : SfBaseComponent
    {
        /// <summary>
        ///  Get the parent component (HeatMapTitleSettings) instance
        /// </summary>
        [CascadingParameter]
        private HeatMapTitleSettings titleStyle { get; set; }

        /// <summary>
        ///  Get the parent component (SfHeatMap) instance
        /// </summary>
        [CascadingParameter]
        internal IHeatMap Parent { get; set; }

        /// <summary>
        /// Get the child content of the title text style
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the color of the Title text.
        /// </summary>
        [Parameter]
        public string Color { get; set; } = HeatMapHelper.HeatmapThemeStyle.HeatMapTitle;

        /// <summary>
        /// Sets the font family of the Title text.
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Sets the font style of the Title text.
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Sets the font weight of the Title text.
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Sets the size of the Title text.
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "15px";

        /// <summary>
        /// Toggles the alignment of the Title text.
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Options to overflow the title text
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
            titleStyle?.UpdateProperties(this);
        }

        /// <summary>
        /// Helper method to dispose the component
        /// </summary>
        internal override void ComponentDispose()
        {
            this.titleStyle = null;
            this.Parent = null;
            this.ChildContent = null;
        }
    }
}
