using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapPalettes` directive represents the Heatmap Palettes. 
    /// It must be contained in a HeatMapPaletteSettings component. 
    /// This directive can access the parent Heatmappalette properties.
    /// </summary>
    /// <seealso cref="HeatMapPaletteSettings"/>
    public class HeatMapPalettes : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatmapPaletteSettings.
        /// It must be contained in a `HeatmapPalettes:HeatmapPalette` component.
        /// </summary>
        [CascadingParameter]
        internal HeatMapPaletteSettings paletteParent { get; set; }

        internal List<HeatMapPalette> Palette { get; set; } = new List<HeatMapPalette>();

        /// <summary>
        /// The child content of HeatMapPalettes.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }


        internal void UpdateProperty(HeatMapPalette paletteValue)
        {
            this.Palette.Add(paletteValue);
        }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            this.paletteParent.UpdateProperties("Palette", this.Palette);
        }

        internal override void ComponentDispose()
        {
            paletteParent = null;
            ChildContent = null;
            Palette = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapPalettes>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
