using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapPalette` directive represents the heatmap cell `Palettes` properties.
    /// It must be contained in a `HeatMapPaletteSettings:HeatMapPalettes` component (`HeatMapPaletteSettings:HeatMapPalettes:HeatMapPalette`). 
    /// This directive can access the parent HeatmapPaletteSettings properties.
    /// </summary>
    /// <seealso cref="HeatMapPaletteSettings"/>
    public class HeatMapPalette : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapPalettes.
        /// It must be contained in a HeatMapPaletteSettings:HeatMapPalettes component (`HeatMapPaletteSettings:HeatMapPalettes:HeatMapPalette`).
        /// </summary>
        [CascadingParameter]
        private HeatMapPalettes paletteParent { get; set; }

        /// <summary>
        /// Sets and gets to change the color of the Datalabel. 
        /// </summary>
        [Parameter]
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// The child content of HeatMapPalette.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies whether to show the datalabel for the heatmap cell content. 
        /// Supports only for single show data for gradient heatmap.
        /// </summary>
        [Parameter]
        public int? EndValue { get; set; }

        /// <summary>
        /// Sets and gets to change the text for the heatmap cell content. 
        /// </summary>
        [Parameter]
        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets to change the heatmap cell with color set based on max value of the cell content.
        /// </summary>
        [Parameter]
        public string MaxColor { get; set; }

        /// <summary>
        /// Sets and gets to change the heatmap cell with color set based on min value of the cell content.
        /// </summary>
        [Parameter]
        public string MinColor { get; set; }

        /// <summary>
        /// Specifies whether to show the datalabel for the heatmap cell content. 
        /// Supports only for single show data for gradient heatmap.
        /// </summary>
        [Parameter]
        public int? StartValue { get; set; }

        /// <summary>
        /// Specifies whether to show the datalabel for the heatmap cell content. 
        /// Supports only for single show data.
        /// </summary>
        [Parameter]
        public double? Value { get; set; }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            paletteParent?.UpdateProperty(this);
        }

        internal override void ComponentDispose()
        {
            this.paletteParent = null;
            this.ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapPalette>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
