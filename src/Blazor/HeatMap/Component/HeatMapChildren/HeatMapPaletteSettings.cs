using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.JSInterop;
using Syncfusion.Blazor;
using Syncfusion.Blazor.HeatMap;
using Syncfusion.Blazor.HeatMap.Internal;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the HeatMap palette settings
    /// </summary>
    public class HeatMapPaletteSettings : SfBaseComponent
    {
        /// <summary>
        /// Get the parent component (SfHeatMap) instance
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Get the child content of the palette settings
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets the empty point color
        /// </summary>
        [Parameter]
        public string EmptyPointColor { get; set; } = "#EEEEEE";

        /// <summary>
        /// Sets the Fill color of HeatMap.You can provide two different
        /// colors for represent the minimum and maximum values.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapFillColor tag")]
        [Parameter]
        public HeatMapFillColor FillColor { get; set; } = new HeatMapFillColor();

        /// <summary>
        /// Toggles between Ramp & Palette color mapping type
        /// <para>
        /// Ramp - It maps the value by blend the colors from design having
        /// minimum and maximum color from collection to respective minimum
        /// and maximum value
        /// </para>
        /// <para>
        /// Palette - It maps the value by indexed arrangement having discrete
        /// color for respective value
        /// </para>
        /// </summary>
        [Parameter]
        public ColorGradientMode ColorGradientMode { get; set; }

        /// <summary>
        /// Gets/Sets the collection of Range color mapper
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapPalette tag")]
        [Parameter]
        public List<HeatMapPalette> Palette { get; set; }

        /// <summary>
        /// Sets the type of the Palette Type
        /// </summary>
        [Parameter]
        public PaletteType Type { get; set; }

        /// <summary>
        /// Method used to update the property changes to child content.
        /// </summary>
        /// <param name="key">Get the parameter key as string</param>
        /// <param name="paletteValue">Get the parameter value as object</param>
        internal void UpdateProperties(string key, object paletteValue)
        {
            // Updating the "Palette" property from child component to parent component
            if (key == "Palette")
            {
                this.Palette = (List<HeatMapPalette>)paletteValue;
            }

            // Updating the "FillColor" property from child component to parent component
            if (key == "FillColor")
            {
                this.FillColor = (HeatMapFillColor)paletteValue;
            }
        }

        /// <summary>
        /// Gets called when the component is intialized.
        /// </summary>
        /// <returns>returns task</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateChildProperties("paletteSettings", this);
            this.UpdateProperties("fillColor", this.FillColor);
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
            builder.OpenComponent<CascadingValue<HeatMapPaletteSettings>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
