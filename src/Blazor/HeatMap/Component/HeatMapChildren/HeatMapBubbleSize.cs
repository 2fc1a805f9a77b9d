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
    /// Represents the HeatMap Bubble Size
    /// </summary>
    public class HeatMapBubbleSize : SfBaseComponent
    {
        /// <summary>
        ///  Get the parent component (HeatMapCellSettings) instance
        /// </summary>
        [CascadingParameter]
        private HeatMapCellSettings parent { get; set; }

        /// <summary>
        /// Get the child content of the bubble size
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the maximum radius of the bubble for heat
        /// map data represented by percentage.
        /// </summary>
        [Parameter]
        public string Maximum { get; set; } = "100%";

        /// <summary>
        /// Sets the minimum radius of the bubble for heat
        /// map data represented by percentage.
        /// </summary>
        [Parameter]
        public string Minimum { get; set; } = "0%";

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperties("BubbleSize", this);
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
            builder.OpenComponent<CascadingValue<HeatMapBubbleSize>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
