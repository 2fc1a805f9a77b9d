using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Provides all common properties used for defining x axis and y axis section
    /// </summary>
    public class HeatMapCommonAxis : SfBaseComponent
    {
        /// <summary>
        /// If set to true, then the axis label trimmed based on range and chart size percentage.
        /// <para>Default value is false.</para>
        /// </summary>
        [Parameter]
        public bool EnableTrim { get; set; }

        /// <summary>
        /// Specifies the binary value to set the inverted request on the heatmap cells.
        /// <para>Default value is false.</para>
        /// </summary>

        [Parameter]
        public bool IsInversed { get; set; }

        internal bool Inversed { get; set; }

        /// <summary>
        /// Specifies the label rotation angle. This takes value for rotation in a degree measure.
        /// <para>Default value is 0.</para>
        /// </summary>

        [Parameter]
        public int LabelRotation { get; set; }

        /// <summary>
        /// Specifies the labels for the heatmap axes. 
        /// <para>Default value is empty.</para>
        /// </summary>
#pragma warning disable BL0007
        [Parameter]
        public string[] Labels { get; set; }
        internal string[] axisLabels { get; set; }

        /// <summary>
        /// Specifies the maximum range for both the entire heatmap and each axis. This option comes when names are given as category type.
        /// <para>Default value is null.</para>
        /// </summary>
        [Parameter]
        public object Maximum { get; set; }

        /// <summary>
        /// Specifies the minimum range for both the entire heatmap and each axis. This option comes when names are given as category type.
        /// <para>Default value is null.</para>
        /// </summary>

        [Parameter]
        public object Minimum { get; set; }

        /// <summary>
        /// Specifies the multileveled labels for all the heatmap axes.
        /// <para>Default value is null. This property is deprecated, use the HeatMapMultiLevelLabels tag.</para>
        /// </summary>
        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapMultiLevelLabels tag")]
        public List<HeatMapMultiLevelLabel> MultiLevelLabels { get; set; }

        /// <summary>
        /// Specifies the binary labels for the heatmap axes based on cell.
        /// </summary>

        [Parameter]
        public LabelType ShowLabelOn { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void UpdateProperties(string key, object axisValue)
        {
            if (key == "multiLevelLabels")
            {
                MultiLevelLabels = (List<HeatMapMultiLevelLabel>)axisValue;
            }
            else if (key == "border")
            {
                Border = (HeatMapAxisLabelBorder)axisValue;
            }
        }

        /// <summary>
        /// Triggers when the component gets initialized.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            this.UpdateProperties("border", this.Border);
        }

        /// <summary>
        /// Specifies the axis row label border.
        /// <para>Default value is new Blazor.HeatMap.HeatMapAxisLabelBorder().</para>
        /// </summary>
        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapAxisLabelBorder tag")]
        public HeatMapAxisLabelBorder Border { get; set; } = new HeatMapAxisLabelBorder();

        /// <summary>
        /// Specifies the value to increment the cells on the heatmap.
        /// <para>Default value is 1.</para>
        /// </summary>
        [Parameter]
        public double Increment { get; set; } = 1;

        /// <summary>
        /// Specifies the value to skip the Cells on the axis. 
        /// <para>Default value is 1.</para>
        /// </summary>

        [Parameter]
        public int Interval { get; set; } = 1;

        /// <summary>
        /// Specifies the IntervalType for the date-time axis to skip the cells. 
        /// <para>Default value is IntervalType.Days.</para>
        /// </summary>

        [Parameter]
        public IntervalType IntervalType { get; set; } = IntervalType.Days;

        /// <summary>
        /// Display the formatting of labels.
        /// <para>Default value is empty.</para>
        /// </summary>

        [Parameter]
        public string LabelFormat { get; set; } = string.Empty;

        /// <summary>
        /// Sets action when label is intersected.
        /// <para>Default value is LabelIntersectAction.Trim.</para>
        /// </summary>

        [Parameter]
        public LabelIntersectAction LabelIntersectAction { get; set; } = LabelIntersectAction.Trim;

        /// <summary>
        /// Specifies the label length for *Trim-LabelIntersectAction*.
        /// <para>Default value is 35.</para>
        /// </summary>

        [Parameter]
        public int MaxLabelLength { get; set; } = 35;

        /// <summary>
        /// Specifies the value to determine the cell axes type.
        /// <para>The possible values are:</para>
        /// <para>Category - Category value is used to represent both X and Y axis values as string elements.</para>
        /// <para>DateTime - DateTime value is used to represent both X and Y axis values as date and time elements.</para>
        /// <para>DateTimeCategory - DateTimeCategory value is used to represent both X and Y axis values as date and time elements with matched format.</para>
        /// <para>Numeric - Numeric value is used to represent both X and Y axis values as numeric elements.</para>
        /// <para>Default value is ValueType.Category</para>
        /// </summary>

        [Parameter]
        public ValueType ValueType { get; set; } = ValueType.Category;
    }
}
