namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to define the title at the
    /// top of the heat map .
    /// </summary>
    public class TitleModel
    {
        /// <summary>
        /// Sets the stylles of the title text.
        /// </summary>
        public FontModel TextStyle { get; set; }

        /// <summary>
        /// Sets the text description of HeatMap control.
        /// </summary>
        public string Text { get; set; } = string.Empty;
    }
}
