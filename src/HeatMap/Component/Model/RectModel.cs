namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents about Rect model specific to Text rendering type cell.
    /// </summary>
    public class RectModel
    {
        /// <summary>
        /// Cancel the current rectangle
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Returns the fill color for the current cell
        /// </summary>
        public string CellColor { get; set; }

        /// <summary>
        /// Returns the display text for the cell
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Returns the Label value of the current point.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Xlabel for the Current cell
        /// </summary>
        public string XLabel { get; set; }

        /// <summary>
        /// Returns the double value of the Xlabel.
        /// </summary>
        public double? XValue { get; set; }

        /// <summary>
        /// Ylabel for the Current cell
        /// </summary>
        public string YLabel { get; set; }

        /// <summary>
        /// Returns the double value of the Ylabel.
        /// </summary>
        public double? YValue { get; set; }

        /// <summary>
        /// Returns the width of current cell.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Returns the height of current cell.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Returns the x index of current cell in axis.
        /// </summary>
        public int XIndex { get; set; }

        /// <summary>
        /// Returns the y index of current cell in axis.
        /// </summary>
        public int YIndex { get; set; }

        /// <summary>
        /// Returns X value of the centre point of the rect.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Returns Y value of the centre point of the rect.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Returns the ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Returns the text ID.
        /// </summary>
        public string TextID { get; set; }
    }
}
