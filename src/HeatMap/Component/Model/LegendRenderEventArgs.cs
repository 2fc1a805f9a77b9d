namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents about LegendRender event args.
    /// </summary>
    public class LegendRenderEventArgs
    {
        /// <summary>
        /// Cancel the LegendItem event
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Returns the legend pointer label based on its position
        /// </summary>
        public string Text { get; set; }
    }
}
