namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to add multi labels in the
    /// horizontal or vertical axis.
    /// </summary>
    public class MultiLevelCategoriesModel
    {
        /// <summary>
        /// Sets the ending index value to end the bounds for
        /// the cell over the HeatMap.
        /// </summary>
        public int End { get; set; }

        /// <summary>
        /// Sets the maximum text width of the HeatMap label for
        /// multi-level categories.
        /// </summary>
        public double MaximumTextWidth { get; set; }

        /// <summary>
        /// Sets the starting index value to start the bounds for
        /// the cell over the HeatMap.
        /// </summary>
        public int Start { get; set; }

        /// <summary>
        /// Add the text for the multi level labels.
        /// </summary>
        public string Text { get; set; } = string.Empty;
    }
}
