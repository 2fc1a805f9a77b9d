using System;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents about EventArgs model specific to 
    ///<para/> HeatMap rendered event.
    /// </summary>
    public class HeatMapEventArgs 
    {
        /// <summary>
        /// Cancel the HeatMapRendered event
        /// </summary>
        public bool Cancel { get; set; }
    }
}
