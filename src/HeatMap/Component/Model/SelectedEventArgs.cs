using System.Collections.Generic;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents about SelectedEventArgs about selection event.
    /// </summary>
    public class SelectedEventArgs
    {
        /// <summary>
        /// Cancel the cell selected event
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Returns the collection of the selected cells
        /// </summary>
        public List<RectModel> Data { get; set; } 
    }
}
