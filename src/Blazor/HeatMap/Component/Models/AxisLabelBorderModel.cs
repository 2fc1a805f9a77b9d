using System;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to customize the border of the axis label.
    /// </summary>
    [Obsolete("This class is deprecated and will no longer be used")]
    public class AxisLabelBorderModel
    {
        /// <summary>
        /// Sets the color of the axis label border.
        /// </summary>
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets the width of the axis label border.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Sets the type of the axis label border.
        /// <para>
        /// - Round- Indicates the border with rounded corners.
        /// </para>
        /// <para>
        /// - Rectangle  - Indicates the border with sharp corners.
        /// </para>
        /// </summary>
        public BorderType Type { get; set; }
    }
}
