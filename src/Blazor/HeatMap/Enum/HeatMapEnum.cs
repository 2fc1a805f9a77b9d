namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Specifies AdaptorType as Cell or Table
    /// </summary>
    public enum AdaptorType
    {
        /// <summary>
        /// Specifies AdaptorType as Cell
        /// </summary>
        Cell,

        /// <summary>
        /// Specifies AdaptorType as Table
        /// </summary>
        Table,

        /// <summary>
        /// Specifies that no adaptor type is used.
        /// </summary>
        None
    }

    /// <summary>
    /// specifies alignment
    /// </summary>
    public enum Alignment
    {
        /// <summary>
        /// Specifies Near alignment
        /// </summary>
        Near,

        /// <summary>
        /// Specifies center alignment
        /// </summary>
        Center,

        /// <summary>
        /// Specifies far alignment
        /// </summary>
        Far,
    }

    /// <summary>
    /// Specifies the type of the heatmap cells.
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// Cells are drawn as rectangular tiles.
        /// </summary>
        Tile,

        /// <summary>
        /// Cells are drawn as bubbles.
        /// </summary>
        Bubble,
    }

    /// <summary>
    /// Specifies how a bubble shows its cell's value.
    /// </summary>
    public enum BubbleType
    {
        /// <summary>
        /// The bubble's size follows the value.
        /// </summary>
        Size,

        /// <summary>
        /// The bubble's color follows the value.
        /// </summary>
        Color,

        /// <summary>
        /// The bubble's sector follows the value.
        /// </summary>
        Sector,
    }

    /// <summary>
    /// Specifies how text that overflows its space is shown.
    /// </summary>
    public enum TextOverflow
    {
        /// <summary>
        /// Overflowing text is trimmed.
        /// </summary>
        Trim,

        /// <summary>
        /// Overflowing text is wrapped.
        /// </summary>
        Wrap,
    }

    /// <summary>
    /// Specifies the range the palette colors are mapped over.
    /// </summary>
    public enum ColorGradientMode
    {
        /// <summary>
        /// The colors are mapped over the values of the whole table.
        /// </summary>
        Table,
    }

    /// <summary>
    /// Specifies the type of the palette.
    /// </summary>
    public enum PaletteType
    {
        /// <summary>
        /// The colors blend between the palette values.
        /// </summary>
        Gradient,

        /// <summary>
        /// Each palette range has a fixed color.
        /// </summary>
        Fixed,
    }

    /// <summary>
    /// Specifies the border type of the axis labels.
    /// </summary>
    public enum BorderType
    {
        /// <summary>
        /// A rectangle around each label.
        /// </summary>
        Rectangle,

        /// <summary>
        /// A rectangle without its top side.
        /// </summary>
        WithoutTopBorder,

        /// <summary>
        /// A rectangle without its bottom side.
        /// </summary>
        WithoutBottomBorder,

        /// <summary>
        /// No border.
        /// </summary>
        WithoutBorder,

        /// <summary>
        /// Only the sides of the rectangle.
        /// </summary>
        WithoutTopandBottomBorder,

        /// <summary>
        /// A brace around each label.
        /// </summary>
        Brace,
    }

    /// <summary>
    /// Specifies the date-time unit the axis labels are shown on.
    /// </summary>
    public enum LabelType
    {
        /// <summary>
        /// Labels are shown on every cell.
        /// </summary>
        None,

        /// <summary>
        /// Labels are shown on each year.
        /// </summary>
        Years,

        /// <summary>
        /// Labels are shown on each month.
        /// </summary>
        Months,

        /// <summary>
        /// Labels are shown on each day.
        /// </summary>
        Days,

        /// <summary>
        /// Labels are shown on each hour.
        /// </summary>
        Hours,
    }

    /// <summary>
    /// Specifies the interval type of the date-time axis.
    /// </summary>
    public enum IntervalType
    {
        /// <summary>
        /// The interval is in years.
        /// </summary>
        Years,

        /// <summary>
        /// The interval is in months.
        /// </summary>
        Months,

        /// <summary>
        /// The interval is in days.
        /// </summary>
        Days,

        /// <summary>
        /// The interval is in hours.
        /// </summary>
        Hours,

        /// <summary>
        /// The interval is in minutes.
        /// </summary>
        Minutes,
    }

    /// <summary>
    /// Specifies the action taken when axis labels intersect.
    /// </summary>
    public enum LabelIntersectAction
    {
        /// <summary>
        /// The labels are left as they are.
        /// </summary>
        None,

        /// <summary>
        /// The labels are trimmed.
        /// </summary>
        Trim,
    }

    /// <summary>
    /// Specifies the value type of an axis.
    /// </summary>
    public enum ValueType
    {
        /// <summary>
        /// The labels are categories.
        /// </summary>
        Category,

        /// <summary>
        /// The labels are numbers.
        /// </summary>
        Numeric,

        /// <summary>
        /// The labels are dates and times.
        /// </summary>
        DateTime,
    }

    /// <summary>
    /// Specifies which legend labels are shown.
    /// </summary>
    public enum LabelDisplayType
    {
        /// <summary>
        /// All the labels are shown.
        /// </summary>
        All,

        /// <summary>
        /// Only the first and the last labels are shown.
        /// </summary>
        Edge,

        /// <summary>
        /// No label is shown.
        /// </summary>
        None,
    }

    /// <summary>
    /// Specifies the position of the legend.
    /// </summary>
    public enum LegendPosition
    {
        /// <summary>
        /// The legend is on the right.
        /// </summary>
        Right,

        /// <summary>
        /// The legend is on the left.
        /// </summary>
        Left,

        /// <summary>
        /// The legend is at the top.
        /// </summary>
        Top,

        /// <summary>
        /// The legend is at the bottom.
        /// </summary>
        Bottom,
    }

    /// <summary>
    /// Specifies the rendering mode of the heatmap.
    /// </summary>
    public enum DrawType
    {
        /// <summary>
        /// The heatmap is drawn in SVG.
        /// </summary>
        SVG,
    }

    /// <summary>
    /// Specifies the theme of the heatmap.
    /// </summary>
    public enum HeatMapTheme
    {
        /// <summary>
        /// The Material theme.
        /// </summary>
        Material,

        /// <summary>
        /// The Bootstrap 4 theme.
        /// </summary>
        Bootstrap4,

        /// <summary>
        /// The high contrast light theme.
        /// </summary>
        HighContrastLight,

        /// <summary>
        /// The high contrast theme.
        /// </summary>
        HighContrast,

        /// <summary>
        /// The Material dark theme.
        /// </summary>
        MaterialDark,

        /// <summary>
        /// The Fabric dark theme.
        /// </summary>
        FabricDark,

        /// <summary>
        /// The Bootstrap dark theme.
        /// </summary>
        BootstrapDark,
    }
}
