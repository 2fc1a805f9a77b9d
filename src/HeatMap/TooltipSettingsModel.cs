namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Holds the properties that help in providing the style to the tooltip in the heatmap cells.
    /// </summary>
    public class TooltipSettingsModel
    {
        /// <summary>
        /// Specifies the fill style of the tooltip.
        /// </summary>
        public string Fill { get; set; } = string.Empty;

        /// <summary>
        /// Specifies the text style(font style) of the tooltip text.
        /// </summary>
        public FontModel? TextStyle { get; set; }

        /// <summary>
        /// Specifies the content of the tooltip in string format.
        /// </summary>
        public string Template { get; set; } = string.Empty;

        /// <summary>
        ///  Specifies the border of the tooltip.
        ///  * `Color` - Color of the tooltip border.
        ///  * `Width` - Width of the tooltip border.
        /// </summary>
        public TooltipBorderModel? Border { get; set; }
    }
}
