namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains the arguments of an event to render the tooltip for the heatmap cell when the custom format is provided.
    /// </summary>
    public class TooltipEventArgs
    {
        /// <summary>
        /// When `cancel` is true, the tooltip rendering is canceled in the heatmap cell.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Specifies the custom format from the event `tooltipRender` to show the information of xLabel, yLabel, and value.
        /// </summary>
        public string[] Content { get; set; }

        /// <summary>
        /// Specifies the value for the cell to get the tooltip information.
        /// @returns double.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Specifies the xLabel text to get the tooltip information.
        /// @returns string.
        /// </summary>
        public string? XLabel { get; set; }

        /// <summary>
        /// Specifies the xValue for the cell to get the tooltip information.
        /// @returns int.
        /// </summary>
        public int XValue { get; set; }

        /// <summary>
        /// Specifies the yLabel text to get the tooltip information.
        /// @returns string.
        /// </summary>
        public string? YLabel { get; set; }

        /// <summary>
        /// Specifies the yValue for the cell to get the tooltip information.
        /// @returns int.
        /// </summary>
        public int YValue { get; set; }
    }
}
