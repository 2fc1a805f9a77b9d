namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to customize the cell border and color.
    /// </summary>
    public class BorderModel
    {
        /// <summary>
        /// Sets the color of the cell border.
        /// </summary>
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets the radius of the cell border.
        /// </summary>
        public double Radius { get; set; } = 0;

        /// <summary>
        /// Sets the width of the cell border.
        /// </summary>
        public double Width { get; set; } = 1;
    }
}
