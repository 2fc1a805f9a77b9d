using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatmapYAxisTitle` directive represents the Y-axis `Title` properties.
    /// It must be contained in a HeatmapYAxis component (`HeatmapYAxis:HeatmapYAxisTitle`). 
    /// This directive can access the parent HeatmapYAxis properties.
    /// </summary>
	/// <seealso cref="HeatMapYAxis"/>
    /// <code>
    /// <br />
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;  <br />
    /// &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;   <br />
    /// &lt;HeatMapYAxis Minimum="0" Maximum="10"&gt;   <br />
    /// &lt;HeatMapYAxisTitle Text="Days"&gt;&lt;/HeatMapYAxisTitle&gt;  <br />
    /// &lt;/HeatMapYAxis&gt;  <br />
    /// &lt;/SfHeatMap&gt;
    /// </code>
    /// </summary>
    public class HeatMapYAxisTitle : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapYAxis.
        /// It must be contained in a HeatmapYAxis component (`HeatmapYAxis:HeatmapYAxisTitle`).
        /// </summary>
        [CascadingParameter]
        private HeatMapYAxis axisParent { get; set; }

        /// <summary>
        /// Specifies the title to axis.
        /// </summary>
        [Parameter]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// The child content of HeatMapYAxisTitle.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the textstyle properties for series.<see cref="HeatMapYAxisTextStyle" />
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapYAxisTextStyle tag.")]
        public HeatMapYAxisTextStyle TextStyle { get; set; } = new HeatMapYAxisTextStyle();

        public void UpdateProperties(HeatMapYAxisTextStyle titleValue)
        {
            TextStyle = titleValue;
        }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            axisParent?.UpdateProperties("Title", this);
            this.UpdateProperties(this.TextStyle);
        }

        internal override void ComponentDispose()
        {
            axisParent = null;
            ChildContent = null;
        }
    }
}
