namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// A rectangle's position and size.
    /// </summary>
    internal class Rect
    {
        /// <summary>
        /// Gets or sets the x position.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the y position.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height { get; set; }
    }
}
