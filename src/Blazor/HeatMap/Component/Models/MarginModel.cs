namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the margin class
    /// </summary>
    public class MarginModel
    {
        /// <summary>
        /// Gets or set the bottom of the margin in pixels
        /// </summary>
        public double Bottom { get; set; } = 10;

        /// <summary>
        /// Gets or sets the left of the margin in pixels
        /// </summary>
        public double Left { get; set; } = 10;

        /// <summary>
        /// Gets or sets the right of the margin in pixels
        /// </summary>
        public double Right { get; set; } = 10;

        /// <summary>
        /// Gets or sets the top of the margin in pixels
        /// </summary>
        public double Top { get; set; } = 10;
    }
}
