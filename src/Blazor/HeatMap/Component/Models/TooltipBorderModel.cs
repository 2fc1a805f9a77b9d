namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to customize the tooltip border
    /// with the width and color.
    /// </summary>
    public class TooltipBorderModel
    {
        /// <summary>
        /// Sets the color of the Tooltip border.
        /// </summary>
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets the width of the Tooltip border.
        /// </summary>
        public double Width { get; set; }
    }
}
