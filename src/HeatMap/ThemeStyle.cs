using System.Collections.Generic;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `themeStyle` defines the appearance of the HeatMap based on the specific internal colors for each theme.
    /// </summary>
    public class ThemeStyle
    {
        /// Specifies the color for axis label of the specific theme.
        public string AxisLabel { get; set; }

        /// Specifies the axis title color of the specific theme.
        public string AxisTitle { get; set; }

        ///  Specifies the background color  of the specific theme.
        public string Background { get; set; }

        ///  Specifies the cell border color of the specific theme.
        public string CellBorder { get; set; }

        ///  Specifies the text color of the specific theme.
        public string CellTextColor { get; set; }

        ///  Specifies the empty cell color of the specific theme.
        public string EmptyCellColor { get; set; }

        ///  Specifies the color for heatmap title of the specific theme.
        public string HeatMapTitle { get; set; }

        ///  Specifies the legend label color of the specific theme.
        public string LegendLabel { get; set; }

        ///  Specifies the palette color of the specific theme.
        public List<PaletteCollectionModel> Palette { get; set; }

        ///  Specifies the selected cell highlight color of the specific theme.
        public string ToggledColor { get; set; }
    }
}
