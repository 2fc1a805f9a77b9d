namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// It holds the properties supporting the appearance of each cell in the heatmap.
    /// </summary>
    public class CellSettingsModel
    {
        /// <summary>
        /// Specifies the border of the cells.
        /// </summary>
        public BorderModel? Border { get; set; }

        /// <summary>
        /// It allows specifying the cell style when the cell is in circle shape.
        /// </summary>
        public BubbleSizeModel BubbleSize { get; set; }

        /// <summary>
        /// Specifies the type of the bubble that determines rendering the cell either as color or size.
        /// By default, it renders as color and it has support to change the shape to size.
        /// </summary>
        public BubbleType BubbleType { get; set; } = BubbleType.Color;

        /// <summary>
        /// When set to true, it will allow highlighting cells on mouse hover.
        /// </summary>
        public bool EnableCellHighlighting { get; set; } = true;

        /// <summary>
        /// Specifies the format of the cell text.
        /// </summary>
        public string Format { get; set; } = string.Empty;

        /// <summary>
        /// Specifies the bubble size in the inverse order.
        /// </summary>
        public bool IsInversedBubbleSize { get ; set; } = true;

        /// <summary>
        /// Specifies the text style(font style) of the cell text.
        /// </summary>
        public FontModel? TextStyle { get; set; }

        /// <summary>
        /// Allows toggling cell label text in the heatmap.
        /// </summary>
        public bool ShowLabel { get; set; } = true;

        /// <summary>
        /// Specifies whether the cells should be rendered either on `Square` or `Circle`.
        /// </summary>
        public CellType TileType { get; set; }
    }
}
