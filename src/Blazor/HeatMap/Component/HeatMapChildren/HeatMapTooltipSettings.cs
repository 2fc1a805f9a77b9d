using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.JSInterop;
using Syncfusion.Blazor.HeatMap.Internal;
using System;
using System.Threading.Tasks;
namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the HeatMap Tooltip Settings
    /// </summary>
    public class HeatMapTooltipSettings : SfBaseComponent
    {
        /// <summary>
        /// Get the parent component (SfHeatMap) instance
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Get the child content of the tooltip settings
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the border of the Tooltip, You can customize
        /// the tooltip border with width and color.
        /// </summary>

        [Parameter]
        public HeatMapTooltipBorder Border { get; set; }
        private HeatMapTooltipBorder border { get; set; }

        /// <summary>
        /// Sets the header of the tooltip.
        /// </summary>
        [Parameter]
        public string Header { get; set; }

        private string header { get; set; }

        /// <summary>
        /// Toggles the visibility of the tooltip.
        /// </summary>
        [Parameter]
        public bool Enable { get; set; } = true;

        /// <summary>
        /// Toggles the visibility of the tooltip.
        /// </summary>
        private bool enable { get; set; } = true;

        /// <summary>
        /// Sets the color for tooltip fill.
        /// </summary>
        [Parameter]
        public string Fill { get; set; } = string.Empty;

        private string fill { get; set; }

        /// <summary>
        /// Sets the HTML template for customize the content of tooltip with any
        /// custom information.
        /// </summary>
        [Parameter]
        public string Template { get; set; } = string.Empty;

        /// <summary>
        /// Sets the TextStyle options for the tooltip.
        /// </summary>
        [Parameter]
        public HeatMapFont TextStyle { get; set; }
        private HeatMapFont textStyle { get; set; }

        /// <summary>
        /// Method used to update the property changes to child content.
        /// </summary>
        /// <param name="key">Get the parameter key as string</param>
        /// <param name="tooltipValue">Get the parameter value as object</param>
        internal void UpdateProperties(string key, object tooltipValue)
        {
            // Updating the "Border" property from child component to parent component
            if (key == "Border")
            {
                this.Border = (HeatMapTooltipBorder)tooltipValue;
            }

            // Updating the "TextStyle" property from child component to parent component
            if (key == "TextStyle")
            {
                this.TextStyle = (HeatMapFont)tooltipValue;
            }
        }

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            this.UpdateProperties("Border", this.Border);
            this.UpdateProperties("TextStyle", this.TextStyle);

            parent.UpdateChildProperties("tooltipSettings", this);
        }

        /// <summary>
        /// Helper method to dispose the component
        /// </summary>
        internal override void ComponentDispose()
        {
            this.parent = null;
            this.ChildContent = null;
        }

        /// <summary>
        /// Renders the child content with this component as cascading value.
        /// </summary>
        /// <param name="builder">Get the render tree builder</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapTooltipSettings>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
