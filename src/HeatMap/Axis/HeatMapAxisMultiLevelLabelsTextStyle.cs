using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;
using static Syncfusion.Blazor.HeatMap.Internal.HeatMapHelper;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapAxisMultiLevelLabelsTextStyle` component segment represents the Axis `LabelStyle` properties.
    /// It must be contained in a HeatmapMultiLevelLabel component (`HeatMapMultiLevelLabel:HeatMapAxisMultiLevelLabelsTextStyle`). 
    /// This directive can access the parent HeatmapMultiLevelLabel properties.
    /// </summary>
	/// <seealso cref="HeatMapMultiLevelLabel"/>
    /// <code>
    /// <br />
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;  <br />
    /// &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;   <br />
    /// &lt;HeatMapXAxis&gt;   <br />
    /// &lt;HeatMapXAxisLabelStyle&gt;  <br />
    /// &lt;HeatMapAxisMultiLevelLabelsTextStyle Color="#f61567" /&gt;  <br />
    /// &lt;/HeatMapXAxisLabelStyle&gt;  <br />
    /// &lt;/HeatMapXAxis&gt;  <br />
    /// &lt;/SfHeatMap&gt;
    /// </code>
    /// </summary>
    public class HeatMapAxisMultiLevelLabelsTextStyle : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapMultiLevelLabel.
        /// It must be contained in a HeatmapMultiLevelLabel component (`HeatMapMultiLevelLabel:HeatMapAxisMultiLevelLabelsTextStyle`).
        /// </summary>
        [CascadingParameter]
        private HeatMapMultiLevelLabel axisStyle { get; set; }


        /// <summary>
        /// The child content of HeatMapAxisMultiLevelLabelsTextStyle.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Property to change the text color of the heatmap. The default value is "#424242".
        /// </summary>
		[Parameter]
        public string Color { get; set; } = HeatmapThemeStyle.AxisLabel;

        /// <summary>
        /// Property to change the font family of the heatmap. The default value is "Segoe UI".
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Property to change the font style of the heatmap. The default value is "Normal".
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Property to change the font weight of the heatmap. The default value is "Normal".
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Property to change the font size of the heatmap. The default value is "12px".
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "12px";

        /// <summary>
        /// Property to change the font align of the heatmap. The default value is "Center".
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Property to change text overflow of the heatmap. The default value is "Trim".
        /// </summary>
        [Parameter]
        public TextOverflow TextOverflow { get; set; } = TextOverflow.Trim;

        #region Method
        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            axisStyle?.UpdateProperty("TextStyle", this);
        }

        internal override void ComponentDispose()
        {
            axisStyle = null;
            ChildContent = null;
        }
        #endregion
    }
}
