namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The mouse position and keys that the browser script sends.
    /// </summary>
    public class HeatMapMouseEventArgs
    {
        /// <summary>
        /// Gets or sets the x position of the mouse.
        /// </summary>
        public double ClientX { get; set; }

        /// <summary>
        /// Gets or sets the y position of the mouse.
        /// </summary>
        public double ClientY { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Ctrl key is pressed.
        /// </summary>
        public bool CtrlKey { get; set; }
    }
}
