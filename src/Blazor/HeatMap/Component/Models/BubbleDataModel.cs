namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to set the HeatMap datasource keys for
    /// the bubble's color.
    /// </summary>
    public class BubbleDataModel
    {
        /// <summary>
        /// Set the field name within dataSource
        /// that refers to the color of the bubble.
        /// </summary>
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets the field name within dataSource
        /// that refers to the size of the bubble.
        /// </summary>
        public string Size { get; set; } = string.Empty;
    }
}
