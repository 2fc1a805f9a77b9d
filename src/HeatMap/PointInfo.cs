namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains the arguments of an event to render the point information of the heatmap cell.
    /// </summary>
    public class PointInfo
    {
        /// <summary>
        /// Specifies the point index value of the heatmap cell.
        /// @returns double.
        /// </summary>
        public double PointIndex { get; set; }

        /// <summary>
        /// Specifies the point text of the heatmap cell.
        /// @returns string.
        /// </summary>
        public string? PointText { get; set; }

        /// <summary>
        /// Specifies the point x value of the heatmap cell.
        /// @returns double.
        /// </summary>
        public double PointX { get; set; }

        /// <summary>
        /// Specifies the point y value of the heatmap cell.
        /// @returns double.
        /// </summary>
        public double PointY { get; set; }
    }
}
