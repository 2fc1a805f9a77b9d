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
    /// Represents the HeatMap Bubble Mapping
    /// </summary>
    public class HeatMapBubbleDataMapping : SfBaseComponent
    {
        /// <summary>
        ///  Get the parent component (HeatMapDataSourceSettings)
        /// </summary>
        [CascadingParameter]
        private HeatMapDataSourceSettings parent { get; set; }

        /// <summary>
        /// Get the child content of the bubble data mapping
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Set the field name within dataSource
        /// that refers to the color of the bubble.
        /// </summary>
        [Parameter]
        public string Color { get; set; }

        /// <summary>
        /// Sets the field name within dataSource
        /// that refers to the size of the bubble.
        /// </summary>
        [Parameter]
        public string Size { get; set; }

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperties(this);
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
            builder.OpenComponent<CascadingValue<HeatMapBubbleDataMapping>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
