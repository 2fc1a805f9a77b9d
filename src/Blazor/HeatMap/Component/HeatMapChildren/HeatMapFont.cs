using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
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
    /// Represents the HeatMap Font
    /// </summary>
    public class HeatMapFont : SfBaseComponent
    {
        /// <summary>
        /// Get the parent component (HeatMapTooltipSettings) instance
        /// </summary>
        [CascadingParameter]
        private HeatMapTooltipSettings tooltipParent { get; set; }

        /// <summary>
        /// Get the child content of the font
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the color of the tooltip text.
        /// </summary>
        [Parameter]
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets the font family of the tooltip text.
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Sets the font style of the tooltip text.
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Sets the font weight of the tooltip text.
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Sets the size of the tooltip text.
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "16px";

        /// <summary>
        /// Sets the alignment of the tooltip text.
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Toggles the overflow options of the tooltip text.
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
            tooltipParent?.UpdateProperties("TextStyle", this);
        }

        /// <summary>
        /// Helper method to dispose the component
        /// </summary>
        internal override void ComponentDispose()
        {
            this.tooltipParent = null;
            this.ChildContent = null;
        }

        /// <summary>
        /// Renders the child content with this component as cascading value.
        /// </summary>
        /// <param name="builder">Get the render tree builder</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapFont>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
