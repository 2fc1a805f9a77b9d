using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;
using static Syncfusion.Blazor.HeatMap.Internal.HeatMapHelper;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapLegendTextStyle` component segment represents the legend `TextStyle` properties.
    /// It must be contained in a `HeatMapLegendSettings` component (`HeatMapLegendSettings:HeatMapLegendTextStyle`). 
    /// This directive can access the parent HeatMapLegendSettings properties.
    /// </summary>
    /// <seealso cref="HeatMapLegendSettings"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapLegendSettings&gt;
    ///         &lt;HeatMapLegendTextStyle Color="#03b2f6"&gt;&lt;/HeatMapLegendTextStyle&gt;
    ///     &lt;/HeatMapLegendSettings&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapLegendTextStyle : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapLegendSettings.
        /// It must be contained in a HeatMapLegendSettings component.
        /// </summary>
        [CascadingParameter]
        private HeatMapLegendSettings legendParent { get; set; }

        /// <summary>
        /// The child content of HeatMapLegendTextStyle.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets and gets to change the text color of the heatmap legend.
        /// <br />
        /// Default value of Color is "#424242". Sets and gets to change the text color of the heatmap legend.
        /// </summary>
        [Parameter]
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets to change the font family of the heatmap.
        /// <br />
        /// Default value of FontFamily is "Segoe UI". Sets and gets to change the font family of the heatmap
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Sets and gets to change the font style of the heatmap.
        /// <br />
        /// Default value of FontStyle is "Normal". Sets and gets to change the font style of the heatmap
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Sets and gets to change the font weight of the heatmap.
        /// <br />
        /// Default value of FontWeight is "Normal". Sets and gets to change the font weight of the heatmap
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Sets and gets to change the font size of the heatmap.
        /// <br />
        /// Default value of Size is "12px". Sets and gets to change the font weight of the heatmap
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "12px";

        /// <summary>
        /// Sets and gets to change the text alignment of the heatmap.
        /// <br />
        /// Default value of TextAlignment is "Center". Sets and gets to change the font align of the heatmap
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Sets and gets to change the text overflow of the heatmap.
        /// <br />
        /// Default value of TextOverflow is "Trim". Sets and gets to change the font align of the heatmap
        /// </summary>
        [Parameter]
        public TextOverflow TextOverflow { get; set; } = TextOverflow.Trim;

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            legendParent?.UpdateProperties("TextStyle", this);
        }

        internal override void ComponentDispose()
        {
            legendParent = null;
            ChildContent = null;
        }
    }
}
