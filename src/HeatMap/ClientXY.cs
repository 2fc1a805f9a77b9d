namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains the arguments of an event to render the tooltip.
    /// </summary>
    public class ClientXY
    {
        /// <summary>
        /// Defines the x position of mouse event.
        /// </summary>
        public double ClientX { get; set; }

        /// <summary>
        /// Defines the y position of mouse event.
        /// </summary>
        public double ClientY { get; set; }
    }
}
