using Syncfusion.Blazor.HeatMap.Internal;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to set the text
    /// style.
    /// </summary>
    public class FontModel
    {
        /// <summary>
        /// Sets the color of the text and can be access using
        /// CSS.
        /// </summary>
        public string Color { get; set; } = HeatMapHelper.HeatmapThemeStyle.HeatMapTitle;

        /// <summary>
        /// Sets the font family of the text and can be access using
        /// CSS.
        /// </summary>
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Sets the font style of the text and can be access using
        /// CSS.
        /// </summary>
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Sets the font weight of the text and can be access using
        /// CSS.
        /// </summary>
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Sets the size of the text and can be access using
        /// CSS.
        /// </summary>
        public string Size { get; set; } = "12px";

        /// <summary>
        /// Toggles the alignment of the text.
        /// </summary>
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Options to overflow the text
        /// </summary>
        public TextOverflow TextOverflow { get; set; } = TextOverflow.Trim;
    }
}
