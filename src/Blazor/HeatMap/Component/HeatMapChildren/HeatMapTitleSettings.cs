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
    /// Represents the HeatMap title settings
    /// </summary>
    public class HeatMapTitleSettings : SfBaseComponent
    {
        /// <summary>
        /// Get the parent component (SfHeatMap) instance
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Get the child content of the title settings
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the text description of HeatMap control.
        /// </summary>
        [Parameter]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Sets the TextStyle options of the Title text.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapTitleTextStyle tag")]
        [Parameter]
        public HeatMapTitleTextStyle TextStyle { get; set; } = new HeatMapTitleTextStyle();

        /// <summary>
        /// Method used to update the property changes to child content.
        /// </summary>
        /// <param name="titleValue">Get the parameter value as object</param>
        internal void UpdateProperties(HeatMapTitleTextStyle titleValue)
        {
            // Updating the "TextStyle" property from child component to parent component
            this.TextStyle = titleValue;
        }

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateChildProperties("titleSettings", this);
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
            builder.OpenComponent<CascadingValue<HeatMapTitleSettings>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
