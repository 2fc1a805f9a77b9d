using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapFillColor` directive represents the heatmap cell `fillColor` properties.
    /// It must be contained in a `HeatMapPaletteSettings` component (`HeatMapPaletteSettings:HeatMapFillColor`). 
    /// This directive can access the parent HeatmapPaletteSettings properties.
    /// </summary>
    /// <seealso cref="HeatMapPaletteSettings"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapPaletteSettings&gt;&lt;HeatMapFillColor MinColor="#ff5f67" MaxColor="#009dd9"&gt;&lt;/HeatMapFillColor&gt;&lt;/HeatMapPaletteSettings&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapFillColor : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapPaletteSettings.
        /// It must be contained in a HeatMapPaletteSettings component (`HeatMapPaletteSettings:HeatMapFillColor`).
        /// </summary>
        [CascadingParameter]
        private HeatMapPaletteSettings parent { get; set; }

        /// <summary>
        /// Sets and gets to change the heatmap cell with color set based on max value of the cell content.
        /// <br />
        /// Default value of MaxColor is "#eeeeee". Sets and gets to change the heatmap cell with color set based on max value of the cell content
        /// </summary>
        [Parameter]
        public string MaxColor { get; set; } = "#eeeeee";

        /// <summary>
        /// Sets and gets to change the heatmap cell with color set based on min value of the cell content.
        /// <br />
        /// Default value of MinColor is "#eeeeee". Sets and gets to change the heatmap cell with color set based on min value of the cell content
        /// </summary>
        [Parameter]
        public string MinColor { get; set; } = "#eeeeee";

        /// <summary>
        /// The child content of HeatMapFillColor.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperties("FillColor", this);
        }

        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapFillColor>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
