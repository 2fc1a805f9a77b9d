using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents CellClickEventArgs about cellclicking event.
    /// </summary>
    public class CellClickEventArgs
    {
        /// <summary>
        /// Cancel the cell click event
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Returns the current cell
        /// </summary>
        public ElementReference? CellElement { get; set; }

        /// <summary>
        /// Returns the original value of the current cell
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the X axis label.
        /// </summary>
        public string XLabel { get; set; }

        /// <summary>
        /// Returns the X axis value
        /// </summary>
        public string XValue { get; set; }

        /// <summary>
        /// Returns the xBounds of the current cell.
        /// </summary>
        public string X { get; set; }

        /// <summary>
        /// Returns the yBounds of the current cells
        /// </summary>
        public string Y { get; set; }

        /// <summary>
        /// Returns the Y axis label.
        /// </summary>
        public string YLabel { get; set; }

        /// <summary>
        /// Returns the Y axis value
        /// </summary>
        public string YValue { get; set; }
    }
}
