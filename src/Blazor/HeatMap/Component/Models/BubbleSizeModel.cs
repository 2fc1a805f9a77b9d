namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to customize the size of the bubbles.
    /// </summary>
    public class BubbleSizeModel
    {
        /// <summary>
        /// Sets the maximum radius of the bubble for heat
        /// map data represented by percentage.
        /// </summary>
        public string Maximum { get; set; } = "100%";

        /// <summary>
        /// Sets the minimum radius of the bubble for heat
        /// map data represented by percentage.
        /// </summary>
        public string Minimum { get; set; } = "0%";
    }
}
