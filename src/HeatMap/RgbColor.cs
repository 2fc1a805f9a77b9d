namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// A color's red, green and blue parts.
    /// </summary>
    internal class RgbColor
    {
        /// <summary>
        /// Gets or sets the red part.
        /// </summary>
        public int R { get; set; }

        /// <summary>
        /// Gets or sets the green part.
        /// </summary>
        public int G { get; set; }

        /// <summary>
        /// Gets or sets the blue part.
        /// </summary>
        public int B { get; set; }
    }
}
