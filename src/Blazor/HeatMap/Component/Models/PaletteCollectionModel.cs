namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to customize different colors specific to the
    /// segments in the HeatMap cells.
    /// </summary>
    public class PaletteCollectionModel
    {
        /// <summary>
        /// Sets the maximum color for the specific
        /// range of cells.
        /// </summary>
        public string MaxColor { get; set; } = string.Empty;

        /// <summary>
        /// Sets the minimum color for the specific
        /// range of cells.
        /// </summary>
        public string MinColor { get; set; } = string.Empty;

        /// <summary>
        /// Sets the color to a specific point if the value is between
        /// the specified start value and end value.
        /// </summary>
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets the optional text label for the specific palettes
        /// in a discrete color axis.
        /// </summary>
        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Sets the specific end value for the specific
        /// range of points.
        /// </summary>
        public double EndValue { get; set; }

        /// <summary>
        /// Sets the specific start value for the specific
        /// range of points.
        /// </summary>
        public double StartValue { get; set; }

        /// <summary>
        /// Sets the value for the specific point.
        /// </summary>
        public double Value { get; set; }
    }
}
