using System;
using System.Collections.Generic;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to hold the options to customize the appearance of the horizontal
    /// and vertical axis.
    /// </summary>
    [Obsolete("This class is deprecated and will no longer be used")]
    public class AxisModel
    {
        /// <summary>
        /// Sets the options to customize the axis label border.
        /// </summary>
        [Obsolete("This class is deprecated and will no longer be used")]
        public AxisLabelBorderModel Border { get; set; }

        /// <summary>
        /// Set the boolean value to toggle the trim option
        /// of the axis labels.
        /// </summary>
        public bool EnableTrim { get; set; }

        /// <summary>
        /// Interval between axis labels.
        /// </summary>
        public double Increment { get; set; } = 1;

        /// <summary>
        /// Defines the interval between the axis label.
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Specifies the interval types such as
        /// <para>
        /// - Years
        /// </para>
        /// <para>
        /// - Months
        /// </para>
        /// <para>
        /// - Weeks
        /// </para>
        /// <para>
        /// - Days
        /// </para>
        /// </summary>
        public IntervalType IntervalType { get; set; } = IntervalType.Days;

        /// <summary>
        /// Whether to invert the axis.
        /// When set to true, the axis will be inverted
        /// i.e. values displayed at the bottom first. Default false.
        /// </summary>
        public bool IsInversed { get; set; } = false;

        /// <summary>
        /// Rotation angle of the featured axis label.
        /// </summary>
        public int LabelRotation { get; set; } = 0;

        /// <summary>
        /// Sets the format for the axis labels.
        /// </summary>
        public string LabelFormat { get; set; } = string.Empty;

        /// <summary>
        /// Options to intersct the axis labels based on
        /// the 'rotateChange' option.
        /// <para>
        /// - Trim - Trims the label by terminating its text with ellipses based on
        /// the space allocated in both sides of the label.
        /// </para>
        /// <para>
        /// - Rotate45 - Rotates the label to 45 degrees when it exceeds
        /// the allocated space in both sides.
        /// </para>
        /// <para>
        /// - None - Does not perform any action when it exceeds the allocated space in both sides.
        /// </para>
        /// </summary>
        public LabelIntersectAction LabelIntersectAction { get; set; } = LabelIntersectAction.Trim;

        /// <summary>
        /// Sets the array of string values to customize the
        /// horizontal and vertical axis label.
        /// </summary>
        public string[] Labels { get; set; }

        /// <summary>
        /// Sets the maximum length of axis label.
        /// </summary>
        public int MaxLabelLength { get; set; } = 35;

        /// <summary>
        /// Sets the maximum value of a HeatMap axis.
        /// </summary>
        public int Maximum { get; set; }

        /// <summary>
        /// Sets the minimum value of a HeatMap axis.
        /// </summary>
        public int Minimum { get; set; }

        /// <summary>
        /// Sets the options to define the multi-level labels and its categories.
        /// </summary>
        [Obsolete("This class is deprecated and will no longer be used")]
        public List<MultiLevelLabelsModel> MultiLevelLabels { get; set; }

        /// <summary>
        /// Set the boolean value to place the axis
        /// at the opposed position.
        /// </summary>
        public bool OpposedPosition { get; set; }

        /// <summary>
        /// Toggles the visibility of axis labels.
        /// </summary>
        public LabelType ShowLabelOn { get; set; }

        /// <summary>
        /// Sets the options to config the background, border, color,
        /// font family, font style, font weight, opacity, size of the text.
        /// </summary>
        public FontModel TextStyle { get; set; }

        /// <summary>
        /// The title of the horizontal and vertical axes.
        /// </summary>
        public TitleModel Title { get; set; }

        /// <summary>
        /// Specifies the type of value in both horizontal
        /// and vertical axes.
        /// </summary>
        public ValueType ValueType { get; set; } = ValueType.Category;
    }
}
