namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents about ResizeEventargs specific to size.
    /// </summary>
    public class ResizeEventArgs 
    {
        /// <summary>
        /// Cancel the resize event
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Returns the current size
        /// </summary>
        public Size CurrentSize { get; set; }

        /// <summary>
        /// Returns the previous size values
        /// </summary>
        public Size PreviousSize { get; set; }
    }

    /// <summary>
    /// Represents about Size model.
    /// </summary>
    public class Size
    {
        /// <summary>
        /// Returns the height value
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Returns the width value
        /// </summary>
        public double Width { get; set; }
    }
}
