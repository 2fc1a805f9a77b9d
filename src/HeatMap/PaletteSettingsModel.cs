using System;
using System.Collections.Generic;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// It holds the properties, which control the appearance of the cell colors based on its data value.
    /// </summary>
    public class PaletteSettingsModel
    {
        /// <summary>
        /// Specifies the mode of color gradient.
        /// </summary>
        public ColorGradientMode ColorGradientMode { get; set; }

        /// <summary>
        /// Used to fill the color for target cells that does not contain data value.
        /// </summary>
        public string EmptyPointColor { get; set; } = string.Empty;

        /// <summary>
        /// Specifies the fill color for toggled cells in the heatmap.
        /// </summary>
        public FillColorModel? FillColor { get; set; }

        /// <summary>
        /// Supports defining the custom color for each cell based on the matching criteria.
        /// </summary>
        public List<PaletteCollectionModel>? Palette { get; set; }

        /// <summary>
        /// Specifies the type of color mapping used to fill the shape of the target cells based on its data value.
        /// </summary>
        public PaletteType Type { get; set; }
    }
}
