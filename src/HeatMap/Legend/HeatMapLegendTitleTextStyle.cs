using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;
using static Syncfusion.Blazor.HeatMap.Internal.HeatMapHelper;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapLegendTitleTextStyle` component segment represents the legend title `TextStyle` properties.
    /// It must be contained in a `HeatMapLegendTitle` component (`HeatMapLegendTitle:HeatMapLegendTitleTextStyle`). 
    /// This directive can access the parent HeatMapLegendSettings properties.
    /// </summary>
    /// <seealso cref="HeatMapLegendTitle"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapLegendSettings&gt;
    ///         &lt;HeatMapLegendTitle Text="Sample"&gt;&lt;HeatMapLegendTitleTextStyle Color="#03b2f6"&gt;&lt;/HeatMapLegendTitleTextStyle&gt;&lt;/HeatMapLegendTitle&gt;
    ///     &lt;/HeatMapLegendSettings&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapLegendTitleTextStyle : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapLegendTitle.
        /// It must be contained in a HeatMapLegendTitle component.
        /// </summary>
        [CascadingParameter]
        private HeatMapLegendTitle legendParent { get; set; }

        /// <summary>
        /// The child content of HeatMapLegendTitleTextStyle.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets and gets to change the text color of the heatmap.
        /// <br />
        /// Default value of Color is "#424242". Sets and gets to change the text color of the heatmap.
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
        /// Default value of Size is "13px". Sets and gets to change the font size of the heatmap
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "13px";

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
            legendParent?.UpdateProperties(this);
        }

        internal override void ComponentDispose()
        {
            legendParent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapLegendTitleTextStyle>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
