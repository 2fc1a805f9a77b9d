namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents about LoadedEventArgs about loaded event.
    /// </summary>
    public class LoadedEventArgs
    {
        /// <summary>
        /// Cancel the loaded event
        /// </summary>
        public bool Cancel { get; set; }
    }
}
