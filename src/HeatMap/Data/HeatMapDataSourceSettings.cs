using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapDataSourceSettings` directive represents the Heatmap data source properties of the HeatMap control in Blazor.
    /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapDataSourceSettings`).
    /// </summary>
    /// <seealso cref="HeatMap"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings XDataMapping="Day" YDataMapping="Hours" ValueMapping="Color" DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapDataSourceSettings : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to IHeatMap.
        /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapDataSourceSettings`).
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Sets and gets the source value of the DataSource. 
        /// </summary>
        [Parameter]
        public AdaptorType AdaptorType { get; set; } = AdaptorType.None;

        /// <summary>
        /// The child content of HeatMapDataSourceSettings.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the bubble data source mapping properties. <see cref="HeatMapBubbleDataMapping"/>.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapBubbleDataMapping tag")]
        public HeatMapBubbleDataMapping BubbleDataMapping { get; set; }

        /// <summary>
        /// Sets and gets the map data path when the JSON data is the path of the file.
        /// </summary>
        [Parameter]
        public bool IsJsonData { get; set; }

        /// <summary>
        /// Sets and gets the value of the DataSource to generate the heatmap cell content.
        /// </summary>
        [Parameter]
        public string ValueMapping { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets the X values of the DataSource to generate the heatmap cell content. 
        /// </summary>
        [Parameter]
        public string XDataMapping { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets the Y values of the DataSource to generate the heatmap cell content.
        /// </summary>
        [Parameter]
        public string YDataMapping { get; set; } = string.Empty;

        public void UpdateProperties(HeatMapBubbleDataMapping bubbleValue)
        {
            BubbleDataMapping = bubbleValue;
        }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateChildProperties("dataSourceSettings", this);
            this.UpdateProperties(this.BubbleDataMapping);
        }

        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapDataSourceSettings>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
