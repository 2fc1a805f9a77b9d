namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to customize the fill color of HeatMap.
    /// </summary>
    public class FillColorModel
    {
        /// <summary>
        /// Sets the color for HeatMap cells represents the maximum value.
        /// </summary>
        public string MaxColor { get; set; } = "#eeeeee";

        /// <summary>
        /// Sets the color for HeatMap cells represents the minimum value.
        /// </summary>
        public string MinColor { get; set; } = "#eeeeee";
    }
}
