/*
 * Handles the layout, scripting and interaction side of the heatmap. The scripts report measured
 * sizes through CalculateSize and resizeBound, and UpdateInitialClipRect turns them into the plot
 * rectangle via CalculateBound, then removes legend space. Pointer events arrive through
 * JS-invokable handlers in page coordinates, are shifted to element coordinates, and are
 * hit-tested against RectPosition and ClonedPosition, which the render pass fills. Those handlers
 * raise the cell, selection and tooltip events, toggle legend entries and drive the gradient
 * pointer. Initialize runs once the scripts are loaded and prepares the data, labels and palette
 * in a fixed order; ComponentDispose releases the script side and drops references.
 */
using System;
using Syncfusion.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using Syncfusion.PdfExport;
using Syncfusion.Blazor.DataVizCommon;
using System.Reflection;
using System.Linq;
using Microsoft.JSInterop;
using System.Threading.Tasks;
using Syncfusion.Blazor.HeatMap.Internal;
using System.ComponentModel;
using System.Globalization;
using Syncfusion.Blazor.Data;
using static Syncfusion.Blazor.HeatMap.Internal.HeatMapHelper;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the Blazor HeatMap component.
    /// <para>
    /// The HeatMap is a graphical representation of two dimensional data where individual values contained in a matrix are represented as colors.
    /// It uses color gradient for visualizing complex data and communicating information quickly and clearly. 
    /// Comparing categories and analyzing the available variables for causes and corrective actions is made easier with the HeatMap chart.
    /// It thrives in indicating critical data areas in comparison with the rest of the visualization,
    /// for instance, identifying sections of a parameter that are most sensitive to change.
    /// </para>
    /// <para>
    /// The Blazor HeatMap is a graphical data analysis tool that categorizes data with varying shades of colors, 
    /// and also offers unique features such as data visualization with multi-color palette, legend support for intuitively navigating the scope of data, 
    /// data labels for values, and dynamic rendering with datasource bindings for quick data updates. 
    /// Many out-of-the-box features including Tooltips, SVG export, resize,
    /// and mouse/touch interactivity options make the HeatMap chart more functional and responsive while helping to analyze the data with ease.
    /// </para>
    /// </summary>
    public partial class SfHeatMap<TValue> : SfBaseComponent, IHeatMap
    {
        private System.Timers.Timer timer { get; set; } = new System.Timers.Timer();

        #region Internal

        /// <summary>
        /// Stores HeatMap element reference.
        /// </summary>
        /// <exclude />
        internal ElementReference Element { get; set; }

        /// <summary>
        /// Stores available Width of heat map.
        /// </summary>
        /// <exclude />
        internal int AvailableWidth { get; set; }

        /// <summary>
        /// Stores title height of heatmap.
        /// </summary>
        /// <exclude />
        internal int TitleHeight { get; set; }

        /// <summary>
        /// Stores boolean indicating label intersects.
        /// </summary>
        /// <exclude />
        internal bool IsLabelInterSect { get; set; }

        /// <summary>
        /// Stores available height of heatmap.
        /// </summary>
        /// <exclude />
        internal int AvailableHeight { get; set; }

        /// <summary>
        /// Stores SvgStyle of heatmap.
        /// </summary>
        /// <exclude />
        internal string Style { get; set; }

        /// <summary>
        /// Stores SVG Attribtues of heatmap.
        /// </summary>
        /// <exclude />
        internal Dictionary<string, object> SvgAttributes = new Dictionary<string, object>();

        /// <summary>
        /// Stores rect attribute of heatmap.
        /// </summary>
        /// <exclude />
        internal Dictionary<string, object> RectAttribute = new Dictionary<string, object>();

        /// <summary>
        /// Stores title attribute of heatmap.
        /// </summary>
        /// <exclude />
        internal Dictionary<string, object> TitleAttributes = new Dictionary<string, object>();


        /// <summary>
        /// Stores the tooltip content.
        /// </summary>
        /// <exclude />
        internal RenderFragment TooltipContent { get; set; }

        /// <summary>
        /// Stores SVG id of Heatmap.
        /// </summary>
        /// <exclude />
        internal string SvgID { get; set; }

        /// <summary>
        /// Stores the tooltip module of heatmap.
        /// </summary>
        /// <exclude />
        internal Tooltip<TValue> TooltipModule { get; set; }

        /// <summary>
        /// Stores the title setting of heatmap.
        /// </summary>
        /// <exclude />
        [CascadingParameter]
        internal HeatMapTitleSettings TitleRef { get; set; }

        /// <summary>
        /// Stores title text of heatmap.
        /// </summary>
        /// <exclude />
        internal string TitleText { get; set; }

        /// <summary>
        /// Stores the trimmed txt of x-axis category.
        /// </summary>
        /// <exclude />
        internal string[] TrimmedXLabel { get; set; }

        /// <summary>
        /// Stores the trimmed text of y-axis category.
        /// </summary>
        /// <exclude />
        internal string[] TrimmedYLabel { get; set; }

        /// <summary>
        /// Stores the max width of x-axis.
        /// </summary>
        /// <exclude />
        internal int XAxisMaxWidth { get; set; }

        /// <summary>
        /// Stores the mx width of y-axis.
        /// </summary>
        /// <exclude />
        internal int YAxisMaxWidth { get; set; }

        /// <summary>
        /// Stores max height of x-axis.
        /// </summary>
        /// <exclude />
        internal int XAxisMaxHeight { get; set; }

        /// <summary>
        /// Stores max height of y-axis.
        /// </summary>
        /// <exclude />
        internal int YAxisMaxHeight { get; set; }

        /// <summary>
        /// Stores title text height of heatmap.
        /// </summary>
        /// <exclude />
        internal int TitleTextHeight { get; set; }

        private int sequence { get; set; }

        /// <summary>
        /// Stores internal data of heatmap.
        /// </summary>
        /// <exclude />
        internal IEnumerable<TValue> InternalData { get; set; }

        /// <summary>
        /// Stores LabelX of tooltip.
        /// </summary>
        /// <exclude />
        internal int LabelX { get; set; }

        /// <summary>
        /// Stores LabelY of tooltip.
        /// </summary>
        /// <exclude />
        internal int LabelY { get; set; }

        /// <summary>
        /// Stores mouse X value of tooltip.
        /// </summary>
        /// <exclude />
        internal double MouseX { get; set; }

        /// <summary>
        /// Stores mouse Y value of tooltip.
        /// </summary>
        /// <exclude />
        internal double MouseY { get; set; }

        /// <summary>
        /// Stores touch is enabled or not of tootlip.
        /// </summary>
        /// <exclude />
        internal bool IsTouch { get; set; }

        /// <summary>
        /// Stores processed data of heatmap.
        /// </summary>
        /// <exclude />
        internal List<TValue> ProcessedData { get; set; }

        /// <summary>
        /// Stores  actual Datasource of heatmap.
        /// </summary>
        /// <exclude />
        internal double?[,] CompleteDataSource { get; set; }

        /// <summary>
        /// Stores color collection of heatmap
        /// </summary>
        internal List<HeatMapPalette> ColorCollection = new List<HeatMapPalette>();

        /// <summary>
        /// Stores the opacity value of rect.
        /// </summary>
        /// <exclude />
        internal double Opacity { get; set; } = 1.0;

        /// <summary>
        /// For internal use only - Stores the SvgTooltip to the heatmap.
        /// </summary>
        /// <exclude />
        internal SVGTooltip SvgTooltip { get; set; }

        /// <summary>
        /// For internal use only - Stores the HeatMapPaletteModule value.
        /// </summary>
        /// <exclude />
        internal Palette<TValue> HeatMapPaletteModule { get; set; }

        /// <summary>
        /// For internal use only - Stores the HeatMapDataSourceModule value.
        /// </summary>
        /// <exclude />
        internal DataSource<TValue> HeatMapDataSourceModule { get; set; }

        /// <summary>
        /// For internal use only - Stores the  HeatMapAxisModule value.
        /// </summary>
        /// <exclude />
        internal Axis<TValue> HeatMapAxisModule { get; set; }

        /// <summary>
        /// For internal use only - Stores the HeatMapTooltipModule value.
        /// </summary>
        /// <exclude />
        internal Tooltip<TValue> HeatMapTooltipModule { get; set; }

        /// <summary>
        /// For internal use only - Stores the HeatMapLegendModule value.
        /// </summary>
        /// <exclude />
        internal Legend<TValue> HeatMapLegendModule { get; set; }

        /// <summary>
        /// For internal use only - store the available length in the axis area that is used to calculate the label visibility.
        /// </summary>
        /// <exclude />
        internal Rect InitialClipRect { get; set; } = new Rect();

        /// <summary>
        /// For internal use only - Stores the RectPosition
        /// </summary>
        /// <exclude />
        internal List<RectModel> RectPosition { get; set; } = new List<RectModel>();

        /// <summary>
        /// Holds the selected cell positions.
        /// </summary>
        internal List<RectModel> selectedRectPosition { get; set; } = new List<RectModel>();

        /// <summary>
        /// Stores the local data source of heatmap.
        /// </summary>
        /// <exclude />
        internal double?[,] LocalDataSource { get; set; }

        /// <summary>
        /// Stores the cell count of x-axis.
        /// </summary>
        /// <exclude />
        internal int XAxisCellLength { get; set; }

        /// <summary>
        /// Stores the cell count of y-axis.
        /// </summary>
        /// <exclude />
        internal int YAxisCellLength { get; set; }

        /// <summary>
        /// Stores the minimum value of the data source.
        /// </summary>
        /// <exclude />
        internal double DataSourceMinValue { get; set; }

        /// <summary>
        /// Stores the maximum value of the data source.
        /// </summary>
        /// <exclude />
        internal double DataSourceMaxValue { get; set; }

        /// <summary>
        /// Stores whether the palette uses color ranges.
        /// </summary>
        /// <exclude />
        internal bool IsColorRange { get; set; }

        /// <summary>
        /// Stores whether the legend is placed horizontally.
        /// </summary>
        /// <exclude />
        internal bool IsHorizontalGradient { get; set; }

        /// <summary>
        /// Stores the legend width.
        /// </summary>
        /// <exclude />
        internal int LegendWidth { get; set; }

        /// <summary>
        /// Stores the legend height.
        /// </summary>
        /// <exclude />
        internal int LegendHeight { get; set; }

        /// <summary>
        /// Stores the print and export module.
        /// </summary>
        /// <exclude />
        internal SvgPrintExport printExport { get; set; }

        /// <summary>
        /// Stores the cell positions by row and column.
        /// </summary>
        /// <exclude />
        internal RectModel[,] ClonedPosition { get; set; }

        /// <summary>
        /// Set once by ComponentDispose; while true the SVG is no longer rendered.
        /// </summary>
        private bool isDestroyed { get; set; }

        /// <summary>
        /// Stores the reference of the gradient pointer.
        /// </summary>
        /// <exclude />
        internal SvgPath GradientPointRef { get; set; }

        /// <summary>
        /// Maximum measured legend label width and height, supplied by CalculateSize and used for
        /// legend layout.
        /// </summary>
        private int legendTextMaxWidth { get; set; }

        private int legendTextMaxHeight { get; set; }

        /// <summary>
        /// Stores the visibility of the gradient pointer.
        /// </summary>
        /// <exclude />
        internal string Visibility { get; set; }

        /// <summary>
        /// Stores the complete local data of heatmap.
        /// </summary>
        /// <exclude />
        internal double?[,] CompleteLocalData { get; set; }

        /// <summary>
        /// Stores whether the scripts are rendered.
        /// </summary>
        /// <exclude />
        internal bool IsScriptRendered { get; set; } = true;

        /// <summary>
        /// Axis label lists that Initialize and the inversion branches of PropertyChange reverse in
        /// place; cell display text is read from them by index.
        /// </summary>
        internal List<string> XAxislabel = new List<string>();

        internal List<string> YAxislabel = new List<string>();

        /// <summary>
        /// Sent to the scripts as "LegendLabels" during initialization.
        /// </summary>
        internal List<string> LabelCollections { get; set; } = new List<string>();

        internal Rect LegendRectValues { get; set; } = new Rect();

        /// <summary>
        /// Common spacing used between the plot, axis titles, labels and legend.
        /// </summary>
        internal int Padding { get; set; } = 10;

        internal ThemeStyle HeatmapThemeStyle { get; set; } = new ThemeStyle();

        internal List<string> DateTimeYAxisLabels { get; set; } = new List<string>();

        internal List<string> DateTimeTooltipLabels { get; set; } = new List<string>();

        internal List<int> DateTimeXAxisLabelInterval { get; set; } = new List<int>();

        internal List<int> DateTimeYAxisLabelInterval { get; set; } = new List<int>();

        internal List<double> SegmentCollections = new List<double>();

        internal List<string> SegmentCollectionsLabels = new List<string>();

        internal string GradientDirection { get; set; } = string.Empty;

        /// <summary>
        /// InvariantCulture by default, so coordinates and values are written with a dot decimal
        /// separator.
        /// </summary>
        internal CultureInfo Culture { get; set; } = CultureInfo.InvariantCulture;

        internal List<double> LegendXCollections = new List<double>();

        internal List<double> LegendYCollections = new List<double>();

        internal List<Rect> LegendTextRange = new List<Rect>();

        /// <summary>
        /// Read in HeatMapMouseClick alongside ColorCollection to flip an entry's Visible flag.
        /// </summary>
        internal List<LegendToggleCollection> ToggleCollections = new List<LegendToggleCollection>();

        internal List<LegendToggleCollection> SelectedLegend = new List<LegendToggleCollection>();

        /// <summary>
        /// Static in a generic class, so one list is shared by every instance with the same TValue.
        /// </summary>
        internal static List<string> DateTimeXAxisLabels { get; set; } = new List<string>();

        /// <summary>
        /// Called by the scripts when the element is resized; it recomputes the size and layout,
        /// re-renders, then raises Resized followed by Loaded.
        /// </summary>
        [JSInvokable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public async Task resizeBound(double height, double width)
        {
            Size previousSize = new Size
            {
                Height = this.AvailableHeight,
                Width = this.AvailableWidth
            };
            // An explicit Width or Height string is parsed by StringToNumber, with the current
            // size as the second argument; otherwise the measured value from the script is used.
            this.AvailableWidth = this.Width != null ? (int)StringToNumber(this.Width, this.AvailableWidth) : Convert.ToInt32(width);
            this.AvailableHeight = this.Height != null ? (int)StringToNumber(this.Height, this.AvailableHeight) : Convert.ToInt32(height);
            Size currentSize = new Size()
            {
                Height = this.AvailableHeight,
                Width = this.AvailableWidth
            };
            ResizeEventArgs resizeEventArgs = new ResizeEventArgs()
            {
                Cancel = false,
                CurrentSize = currentSize,
                PreviousSize = previousSize
            };
            // The clip must be recomputed before rendering because every cell and label position
            // derives from it.
            this.UpdateInitialClipRect();
            this.Style = "user-select: none; position: relative; display: block;";
            SfBaseUtils.UpdateDictionary("style", this.Style, this.attributes);
            // Fixes the SVG to the new pixel size, for example "height: 400px; width: 600px;".
            SfBaseUtils.UpdateDictionary("style", "height: " + this.AvailableHeight.ToString() + "px; width: " + this.AvailableWidth.ToString() + "px;", this.SvgAttributes);
            this.StateHasChanged();
            await SfBaseUtils.InvokeEvent(this.Event?.Resized, resizeEventArgs);
            await SfBaseUtils.InvokeEvent(this.Event?.Loaded, new LoadedEventArgs()
            {
                Cancel = false
            });
        }


        /// <summary>
        /// Calculate the render tooltip.
        /// </summary>
        /// <param name="currentRect"></param>
        /// <exclude />
        internal async Task RenderTooltip(RectModel currentRect)
        {
            // A new DotNetObjectReference to the tooltip module is created on every call. The
            // script also receives the plot rectangle, the highlighting flag, whether any cell is
            // selected, and the tooltip text and border styles.
            await this.InvokeMethod(
                "sfBlazor.HeatMap.renderTooltip",
                new object[]
                {
                    this.Element,
                    this.ID + "_tooltip",
                    DotNetObjectReference.Create(this.TooltipModule),
                    currentRect,
                    this.InitialClipRect,
                    this.CellSettings.EnableCellHighlighting,
                    selectedRectPosition.Count() != 0,
                    this.TooltipSettings.TextStyle,
                    this.TooltipSettings.Border,
                });
        }

        /// <summary>
        /// Checks the labels are interSect the grid cell size.
        /// </summary>
        /// <param name="CellWidth"></param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public async Task InterSectLabels(int CellWidth)
        {
            // Sends each axis's labels, text style and maximum label length with the cell width;
            // the script answers through LabelInterSect.
            object xAxisSettings = new object[] { this.XAxis.Labels, this.XAxis.TextStyle, this.XAxis.MaxLabelLength };
            object yAxisSettings = new object[] { this.YAxis.Labels, this.YAxis.TextStyle, this.YAxis.MaxLabelLength };
            await this.InvokeMethod(
                "sfBlazor.HeatMap.labelInterSect",
                new object[]
                {
                    this.Element,
                    this.DotnetObjectReference,
                    xAxisSettings,
                    yAxisSettings,
                    CellWidth,
                });
        }


        [JSInvokable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LabelInterSect(bool isInterSect, string[] trimXLabel, string[] trimYLabel)
        {
            // The results are read on the next render, when BuildRenderTree chooses between
            // trimmed and full labels.
            this.IsLabelInterSect = isInterSect;
            this.TrimmedXLabel = trimXLabel;
            this.TrimmedYLabel = trimYLabel;
        }

        [JSInvokable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public async Task HeatMapMouseLeave(HeatMapMouseEventArgs e, Dictionary<string, int> elementSize)
        {
            // Page coordinates become element-relative by subtracting the element's left and top;
            // the dictionary must contain both keys.
            e.ClientX = e.ClientX - elementSize["left"];
            e.ClientY = e.ClientY - elementSize["top"];
            // The fade is requested only when the pointer position is outside the cell area.
            if (!this.IsHeatMapBoundary(e.ClientX, e.ClientY))
            {
                await JSRuntime.InvokeVoidAsync("sfBlazor.HeatMap.fadeOut", new object[] { this.Element });
            }
        }

        /// <summary>
        /// Example: 600 × 400 with 10 margins, TitleTextHeight 20 and no horizontal legend gives
        /// TitleHeight 36, width 580, top 46 and height 344. Removing an X label band of 20 leaves
        /// a clip of 580 × 324 at (10, 46).
        /// </summary>
        internal void CalculateBound()
        {
            // The 16-unit title gap is dropped when a horizontal legend is visible or the title
            // font size is "0px".
            int titlePadding = (this.IsHorizontalGradient && this.LegendSettings.Visible) || this.TitleSettings.TextStyle.Size == "0px" ? 0 : 16;
            this.TitleHeight = this.TitleTextHeight + titlePadding;
            int left = Convert.ToInt32(this.Margin.Left);
            int right = Convert.ToInt32(this.Margin.Right);
            int availableWidth = this.AvailableWidth - left - right;
            int top = Convert.ToInt32(this.Margin.Top) + this.TitleHeight;
            int bottom = Convert.ToInt32(this.Margin.Bottom);
            int availableHeight = this.AvailableHeight - top - bottom;
            // When labels rotate 45° or more, their measured width is what takes up vertical
            // space, so the width is subtracted instead of the height.
            this.InitialClipRect.Height = this.XAxis.LabelRotation >= 45 ? availableHeight - this.XAxisMaxWidth : availableHeight - this.XAxisMaxHeight;
            this.InitialClipRect.Width = availableWidth;
            this.InitialClipRect.X = left;
            this.InitialClipRect.Y = top;
            if (this.XAxis.Title.Text != string.Empty)
            {
                // An X title takes its measured height plus Padding from the plot; an opposed axis
                // also pushes the plot down by that amount.
                this.InitialClipRect.Height -= this.MeasureTextSize(this.XAxis.Title.Text, this.XAxis.Title.TextStyle.Size).Height + this.Padding;
                this.InitialClipRect.Y = this.XAxis.OpposedPosition ? this.InitialClipRect.Y + this.MeasureTextSize(this.XAxis.Title.Text, this.XAxis.Title.TextStyle.Size).Height + this.Padding : this.InitialClipRect.Y;
            }

            if (this.YAxis.Title.Text != string.Empty)
            {
                // The measured height of the Y title text is what is taken from the plot width,
                // plus Padding; the plot moves right unless the axis is opposed.
                double width = this.MeasureTextSize(this.YAxis.Title.Text, this.YAxis.Title.TextStyle.Size).Height;
                this.InitialClipRect.Width = this.InitialClipRect.Width - (width + this.Padding);
                this.InitialClipRect.X = this.YAxis.OpposedPosition ? this.InitialClipRect.X : this.InitialClipRect.X + width + this.Padding;
            }
            // MeasureAxis runs last so it sees the final rectangle.
            this.HeatMapAxisModule.MeasureAxis();
        }

        internal override async void ComponentDispose()
        {
            // Runs only once, after the first render; Destroyed is raised before the script
            // teardown, then references are released so they can be collected.
            if (this.IsRendered && !this.isDestroyed)
            {
                if (this.Event != null)
                {
                    if (this.Event.Destroyed.HasDelegate)
                    {
                        await SfBaseUtils.InvokeEvent<object>(this.Event?.Destroyed, null);
                    }
                }
                await this.InvokeMethod("sfBlazor.HeatMap.destroy", new object[] { this.Element });
                isDestroyed = true;
                this.attributes = null;
                this.SvgAttributes = null;
                this.RectAttribute = null;
                this.TitleAttributes = null;
                this.Event = null;
                this.TooltipContent = null;
                this.TooltipModule = null;
                this.HeatMapPaletteModule = null;
                this.HeatMapDataSourceModule = null;
                this.HeatMapAxisModule = null;
                this.HeatMapTooltipModule = null;
                this.HeatMapLegendModule = null;
                this.SvgTooltip = null;
                this.RectPosition = null;
                this.selectedRectPosition = null;
                this.ClonedPosition = null;
                this.ColorCollection = null;
                this.LabelCollections = null;
                this.XAxislabel = null;
                this.YAxislabel = null;
                this.Event = null;
                this.GradientPointRef = null;
                this.LegendTextRange = null;
            }

        }

        /// <summary>
        /// A fixed set of title attributes centred on the current AvailableWidth; Initialize stores
        /// the result in TitleAttributes.
        /// </summary>
        internal Dictionary<string, object> TitleAttribute()
        {
            return new Dictionary<string, object>()
            {
                { "id", this.ID + "_HeatmapTitle" },
                { "font-size", "15px" },
                { "font-style", "normal" },
                { "font-weight", 500 },
                { "fill", "#424242" },
                { "x", this.AvailableWidth / 2 },
                { "y", 25 },
                { "dominant-baselin", "auto" },
                { "text-anchor", "middle" },
                { "font-family", "Segoe UI" },
            };
        }

        /// <summary>
        /// Text and style values handed to the script initialize call, including the legend label
        /// texts gathered so far.
        /// </summary>
        private Dictionary<string, object> GetProperties()
        {
            return new Dictionary<string, object>()
            {
                { "XAxisTextStyles", this.XAxis.TextStyle },
                { "YAxisTextStyles", this.YAxis.TextStyle },
                { "YAxisLabels", this.YAxis.Labels },
                { "XAxisLabels", this.XAxis.Labels },
                { "TitleStyle", this.TitleSettings.TextStyle },
                { "TitleText", this.TitleSettings.Text },
                { "LegendLabels", this.LabelCollections.ToArray() },
                { "LegendTextStyle",  this.LegendSettings.TextStyle},
            };
        }

        /// <summary>
        /// Maps a point to a cell. With the first cell at X 60, width 50 and x 175, (175 − 60) / 50
        /// = 2.3 rounds up to 3, so the column index is 2. Columns are clamped to the X label
        /// count, and a 0 result becomes 1. Rows use floor and are clamped to the last Y label.
        /// </summary>
        private RectModel GetCurrentRect(double x, double y)
        {
            double xValue = (Math.Ceiling((x - this.RectPosition[0].X) / this.RectPosition[0].Width) < this.XAxis.Labels.Length) ? Math.Ceiling((x - this.RectPosition[0].X) / this.RectPosition[0].Width) : this.XAxis.Labels.Length;
            double yValue = (Math.Floor((y - this.RectPosition[0].Y) / this.RectPosition[0].Height) < this.YAxis.Labels.Length) ? Math.Floor((y - this.RectPosition[0].Y) / this.RectPosition[0].Height) : this.YAxis.Labels.Length - 1;
            xValue = (xValue == 0) ? 1 : xValue;
            return this.ClonedPosition[(int)yValue, (int)xValue - 1];
        }

        private bool IsHeatMapBoundary(double x, double y)
        {
            bool isBound = false;
            // With a tile border wider than 5, a point on the half-border band around a cell does
            // not count. For a border of 8 and a cell spanning 60–110, only 64–106 is inside.
            // Otherwise the test is the box from the first cell to the last.
            int tolerance = 5;
            if (this.RectPosition.Count > 0)
            {
                RectModel firstRect = this.RectPosition[0];
                RectModel lastRect = this.RectPosition[this.RectPosition.Count() - 1];
                if (this.CellSettings.Border.Width > tolerance && x >= firstRect.X && y >= firstRect.Y && x <= lastRect.X + lastRect.Width && y <= lastRect.Y + lastRect.Height && this.CellSettings.TileType == CellType.Tile)
                {
                    RectModel boundaryRect = this.GetCurrentRect(x, y);
                    double height = lastRect.Height;
                    double width = lastRect.Width;
                    double halfWidth = this.CellSettings.Border.Width / 2;
                    isBound = (x >= boundaryRect.X + halfWidth && y >= boundaryRect.Y + halfWidth &&
                                x <= (boundaryRect.X + (width - halfWidth)) && y <= (boundaryRect.Y + (height - halfWidth)));
                }
                else
                {
                    isBound = (x >= firstRect.X && y >= firstRect.Y && x <= lastRect.X + lastRect.Width && y <= lastRect.Y + lastRect.Height);
                }
            }

            return isBound;
        }

        /// <summary>
        /// Generates the bubble chart
        /// </summary>
        /// <param name="xLength">Heatmap xAxis cell length</param>
        /// <param name="yLength">Heatmap yAxis cell length</param>
        /// <param name="idValue">To set custom ID for Rect area elements in heatmap</param>
        /// <param name="dataSource">Dataset that need to be exemplified as heatmap</param>
        /// <returns></returns>
        private RenderFragment RenderBubbleElements(int xLength, int yLength, string idValue, double?[,] dataSource)
        {
            // The loop runs when Blazor renders the returned fragment, not when this method is
            // called, so RectPosition and ClonedPosition are rebuilt at that moment.
            return (treeBuilder) =>
            {
                // The local sequence number increases with every element, so each bubble gets its
                // own numbers within the fragment.
                int sequence = 1;
                int count = 0;
                double cellWidth = this.InitialClipRect.Width / this.XAxisCellLength;
                double cellHeight = this.InitialClipRect.Height / this.YAxisCellLength;
                double bubbleRadius = GetBubbleRadius(cellWidth, cellHeight);
                this.RectPosition.Clear();
                this.ClonedPosition = new RectModel[this.CompleteDataSource.GetLength(0), this.CompleteDataSource.GetLength(1)];
                // i walks rows, since the caller passes the data's first dimension, and j walks
                // columns.
                for (int i = 0; i < xLength; i++)
                {
                    for (int j = 0; j < yLength; j++)
                    {
                        double x = this.InitialClipRect.X + cellWidth * j + (cellWidth / 2);
                        double y = this.InitialClipRect.Y + cellHeight * i + (cellHeight / 2);
                        // Colour bubbles all share one radius; other types scale the radius by the
                        // value's position between the data minimum and maximum.
                        double radius = this.CellSettings.BubbleType == BubbleType.Color ? bubbleRadius : GetRadiusByPercentage(Convert.ToDouble(dataSource[i, j]), this.DataSourceMinValue, this.DataSourceMaxValue, bubbleRadius, this.CellSettings.IsInversedBubbleSize);
                        // Colour bubbles take the palette colour for their value; size and sector
                        // bubbles use the first palette colour.
                        string fillColor = this.CellSettings.BubbleType == BubbleType.Color ? this.HeatMapPaletteModule.GetColorByValue(Convert.ToDouble(dataSource[i, j])) : this.ColorCollection[0].Color;
                        if (this.CellSettings.BubbleType != BubbleType.Sector)
                        {
                            // Bubble IDs start at _HeatMapRect_0, unlike tiles, which start at 1.
                            treeBuilder.OpenElement(sequence++, "circle");
                            Dictionary<string, object> circleAttr = new Dictionary<string, object>()
                            {
                                { "id", idValue + "_HeatMapRect_" + count.ToString() },
                                { "opacity", 1 },
                                { "stroke", this.CellSettings.Border.Color },
                                { "stroke-width", this.CellSettings.Border.Width },
                                { "cy", string.Format(this.Culture, "{0}", y) },
                                { "cx", string.Format(this.Culture, "{0}", x) },
                                { "r", string.Format(this.Culture, "{0}", radius) },
                                { "fill", fillColor },
                            };
                            treeBuilder.AddMultipleAttributes(sequence++, circleAttr);
                            treeBuilder.CloseElement();
                            count++;
                        }
                        else if (this.CellSettings.BubbleType == BubbleType.Sector)
                        {
                            fillColor = this.ColorCollection[0].Color;
                            int flag;
                            int rotationAngle = 0;
                            double newPointStartX = 0;
                            double newPointStartY = 0;
                            double newPointEndX = 0;
                            double newPointEndY = 0;
                            double oldX = 0;
                            double oldY = 0;
                            string dimensionValue = string.Empty;
                            // The value is scaled onto 0–360 degrees; a full 360 draws one path,
                            // and anything less draws a filled sector and an unfilled remainder.
                            double endAngle = GetRadiusByPercentage(Convert.ToDouble(dataSource[i, j]), this.DataSourceMinValue, this.DataSourceMaxValue, 360, this.CellSettings.IsInversedBubbleSize);
                            for (int k = 0; k < (endAngle == 360 ? 1 : 2); k++)
                            {
                                if (k == 0)
                                {
                                    // The arc flag is 1 for sweeps of 180° or more.
                                    flag = (endAngle >= 180) ? 1 : 0;
                                    rotationAngle = endAngle == 0 ? 360 - 90 : Convert.ToInt32(endAngle) - 90;
                                    // The angle is shifted by −90° so the sweep starts at the top.
                                    // For endAngle 90, centre (100, 100) and radius 20, the start
                                    // is (120, 100) and the end is the top point (100, 80);
                                    // coordinates are rounded to two decimals.
                                    newPointStartX = Math.Round((x + (radius * Math.Cos(((endAngle - 90) * Math.PI) / 180))) * 100) / 100;
                                    newPointStartY = Math.Round((y + (radius * Math.Sin(((endAngle - 90) * Math.PI) / 180))) * 100) / 100;
                                    newPointEndX = Math.Round((x) * 100) / 100;
                                    newPointEndY = Math.Round((y - radius) * 100) / 100;
                                    dimensionValue = HeatMapHelper.GetDimensionValues(endAngle, x, y, radius, newPointEndX, newPointEndY, newPointStartX, newPointStartY, flag);

                                    treeBuilder.OpenElement(sequence++, "path");
                                    Dictionary<string, object> pathAttr = new Dictionary<string, object>()
                                    {
                                        { "id", idValue + "_HeatMapRect_" + count.ToString() },
                                        { "opacity", 1 },
                                        { "stroke", fillColor },
                                        { "stroke-width", this.CellSettings.Border.Width },
                                        { "d", dimensionValue },
                                        { "fill", fillColor },
                                    };
                                    treeBuilder.AddMultipleAttributes(sequence++, pathAttr);
                                    treeBuilder.CloseElement();
                                }
                                else
                                {
                                    // The remainder path swaps start and end and inverts the arc
                                    // flag, so it covers the rest of the circle in #EEEEEE.
                                    flag = (endAngle >= 180) ? 0 : 1;
                                    rotationAngle = 360 - 90;
                                    oldX = newPointStartX;
                                    oldY = newPointStartY;
                                    newPointStartX = newPointEndX;
                                    newPointStartY = newPointEndY;
                                    newPointEndX = oldX;
                                    newPointEndY = oldY;
                                    dimensionValue = HeatMapHelper.GetDimensionValues(endAngle, x, y, radius, newPointEndX, newPointEndY, newPointStartX, newPointStartY, flag);

                                    treeBuilder.OpenElement(sequence++, "path");
                                    Dictionary<string, object> pathAttr = new Dictionary<string, object>()
                                    {
                                        { "id", idValue + "_HeatMapRect_Unfilled" + count.ToString() },
                                        { "opacity", 1 },
                                        { "stroke", fillColor },
                                        { "stroke-width", this.CellSettings.Border.Width },
                                        { "d", dimensionValue },
                                        { "fill", "#EEEEEE" },
                                    };
                                    treeBuilder.AddMultipleAttributes(sequence++, pathAttr);
                                    treeBuilder.CloseElement();
                                }
                            }

                            count++;
                        }

                        // A null value becomes an empty string, which the mouse handlers treat as
                        // a cell with no data.
                        string cellValue = this.CompleteDataSource[i, j].ToString();
                        // The stored X and Y are the cell's top-left corner, not the bubble
                        // centre; the ID uses count − 1 to point at the element just emitted.
                        double textX = this.InitialClipRect.X + cellWidth * j;
                        double textY = this.InitialClipRect.Y + cellHeight * i;
                        string displayText = (j < this.XAxislabel.Count ? this.XAxislabel[j] : string.Empty) + " | " + (i < this.YAxislabel.Count ? this.YAxislabel[i] : string.Empty) + ": " + this.HeatMapLegendModule.FormatValue(cellValue, this.CellSettings.Format);
                        RectModel rectSmallTile = new RectModel()
                        {
                            Width = cellWidth,
                            Height = cellHeight,
                            XValue = null,
                            X = textX,
                            Y = textY,
                            YValue = null,
                            Value = string.Format(this.Culture, "{0}", dataSource[i, j]),
                            ID = this.ID + "_HeatMapRect_" + (count - 1).ToString(),
                            XIndex = i,
                            YIndex = j,
                            XLabel = this.XAxislabel[j],
                            YLabel = this.YAxislabel[i],
                            DisplayText = displayText,
                        };
                        this.RectPosition.Add(rectSmallTile);
                        this.ClonedPosition[i, j] = rectSmallTile;
                    }
                }
            };
        }
        #region Property Changes
        /// <summary>
        /// Dispatches on the change keys recorded in OnParametersSetAsync, then always refreshes
        /// the theme and title and re-renders.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public async Task PropertyChange(Dictionary<string, object> propertyChanges)
        {
            if (propertyChanges.ContainsKey("Width") || propertyChanges.ContainsKey("Height"))
            {
                // Height and Width are parsed with PixelToNumber here, whereas the resize paths
                // use StringToNumber.
                this.AvailableHeight = this.Height != null ? Convert.ToInt32(PixelToNumber(this.Height)) : this.AvailableHeight;
                this.AvailableWidth = this.Width != null ? Convert.ToInt32(PixelToNumber(this.Width)) : this.AvailableWidth;
                if (IsRendered)
                {
                    this.UpdateInitialClipRect();
                }

                this.Style = "user-select: none; position: relative; display: block; ";
                SfBaseUtils.UpdateDictionary("style", this.Style, this.attributes);
                SfBaseUtils.UpdateDictionary("style", "height: " + this.AvailableHeight.ToString() + "px; width: " + this.AvailableWidth.ToString() + "px;", this.SvgAttributes);
            }

            if (propertyChanges.ContainsKey("DataSource"))
            {
                // New data is reprocessed first, so the colour collection is rebuilt from it.
                this.HeatMapDataSourceModule?.DataProcessing(this.DataSource);
                this.HeatMapPaletteModule?.GetColorCollection();
            }

            if (propertyChanges.ContainsKey("LegendSettings") || propertyChanges.ContainsKey("YOpposedPosition"))
            {
                this.UpdateInitialClipRect();
            }

            if (propertyChanges.ContainsKey("XIsInversed"))
            {
                // Inversion reverses the data and the matching label list, so the labels stay
                // aligned with their cells.
                this.HeatMapDataSourceModule.InversingData();
                this.XAxislabel.Reverse();
            }

            if (propertyChanges.ContainsKey("YIsInversed"))
            {
                this.HeatMapDataSourceModule.InversingData();
                this.YAxislabel.Reverse();
            }

            if (propertyChanges.ContainsKey("AllowSelection"))
            {
                await this.ClearSelection();
            }

            this.HeatmapThemeStyle = GetHeatMapThemeStyles(this.Theme.ToString());
            this.TitleText = this.TitleSettings.Text;
            this.StateHasChanged();
        }

        #endregion

        #endregion
        internal RectModel CurrentRect { get; set; } = new RectModel();

        internal RectModel PreviousRect { get; set; } = new RectModel();

        /// <summary>
        /// Method for clear the selected cells
        /// </summary>
        public async Task ClearSelection()
        {
            // Clearing the list restores full opacity to every cell on the next render.
            this.selectedRectPosition.Clear();
        }
        [JSInvokable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public async Task HeatMapMouseClick(HeatMapMouseEventArgs e, Dictionary<string, int> elementSize)
        {
            // Opacity is lowered here and again below, but the cell loop in the next render sets
            // it per cell.
            this.Opacity = 0.3;
            e.ClientX = e.ClientX - elementSize["left"];
            e.ClientY = e.ClientY - elementSize["top"];
            if (this.IsHeatMapBoundary(e.ClientX, e.ClientY))
            {
                var args = this.PreviousRect = this.GetCurrentRect(e.ClientX, e.ClientY);

                // An empty Value marks a null cell, which raises no click event.
                if (args.Value != "")
                {
                    CellClickEventArgs cellClickEventArgs = new CellClickEventArgs()
                    {
                        Cancel = false,
                        X = Convert.ToString(args.X),
                        Y = Convert.ToString(args.Y),
                        Value = Convert.ToDouble(args.Value, this.Culture),
                        XLabel = Convert.ToString(args.XLabel),
                        YLabel = Convert.ToString(args.YLabel),
                        YValue = Convert.ToString(args.YLabel),
                        XValue = Convert.ToString(args.XLabel),
                        CellElement = null,
                    };
                    await SfBaseUtils.InvokeEvent(this.Event?.CellClicked, cellClickEventArgs);
                    this.Opacity = 0.3;
                    // Selection applies only to tile cells. Without Ctrl the list is cleared
                    // first, so a plain click always leaves exactly that cell selected; with Ctrl
                    // the clicked cell is added, or removed if already selected.
                    if (this.AllowSelection && this.CellSettings.TileType == CellType.Tile)
                    {
                        if (!e.CtrlKey)
                        {
                            this.selectedRectPosition.Clear();
                        }

                        this.CurrentRect = this.GetCurrentRect(e.ClientX, e.ClientY);
                        if (this.selectedRectPosition.Find(s => s.ID == this.CurrentRect.ID) != null)
                        {
                            int index = this.selectedRectPosition.FindIndex(x => x.ID == this.CurrentRect.ID);
                            this.selectedRectPosition.RemoveAt(index);
                        }
                        else
                        {
                            this.selectedRectPosition.Add(this.RectPosition.Find(rect => rect.ID == this.CurrentRect.ID));
                        }

                        SelectedEventArgs selectedEventArgs = new SelectedEventArgs()
                        {
                            Cancel = false,
                            Data = this.selectedRectPosition
                        };

                        await SfBaseUtils.InvokeEvent(this.Event?.CellSelected, selectedEventArgs);
                        this.StateHasChanged();
                    }
                }
            }
            else if (this.PaletteSettings.Type == PaletteType.Fixed || (this.PaletteSettings.Type == PaletteType.Gradient && this.LegendSettings.EnableSmartLegend))
            {
                if (this.LegendTextRange?.Count > 0)
                {
                    int toggleIndex = 0;
                    for (var i = 0; i < this.ColorCollection.Count; i++)
                    {
                        // Each entry's hit box starts at its stored X and Y. A smart horizontal
                        // legend makes it one share of the legend width wide (500 over 5 toggles
                        // gives 100) and Padding tall. Otherwise it is Padding wide and one share
                        // of the legend height tall.
                        double xMax = this.LegendSettings.EnableSmartLegend && this.IsHorizontalGradient ? this.LegendXCollections[i] + (this.LegendRectValues.Width / this.ToggleCollections.Count) : this.LegendXCollections[i] + this.Padding;
                        double yMax = this.LegendSettings.EnableSmartLegend && this.IsHorizontalGradient ? this.LegendYCollections[i] + this.Padding : this.LegendYCollections[i] + (this.LegendRectValues.Height / this.ToggleCollections.Count);
                        // The label text range also counts, shifted up by 5.
                        if ((e.ClientX >= this.LegendXCollections[i] && e.ClientX <= xMax && e.ClientY >= this.LegendYCollections[i] && e.ClientY <= yMax) ||
                            (e.ClientX >= this.LegendTextRange[i].X && e.ClientX <= this.LegendTextRange[i].Width + this.LegendTextRange[i].X && (e.ClientY >= this.LegendTextRange[i].Y - 5 && e.ClientY <= this.LegendTextRange[i].Height + this.LegendTextRange[i].Y - 5)))
                        {
                            toggleIndex = i;
                            if (this.ToggleCollections.Find(toggle => toggle.Value == this.ColorCollection[i].Value) != null)
                            {
                                int found = this.ToggleCollections.FindIndex(toggle => toggle.Value == this.ColorCollection[i].Value);
                                // The first matching entry is flipped and re-rendered, and the
                                // loop stops.
                                this.ToggleCollections[toggleIndex].Visible = !this.ToggleCollections[found].Visible;
                            }

                            this.StateHasChanged();
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Called by the scripts on pointer moves; it updates the gradient pointer and tooltip for
        /// the cell under the pointer, or hides the pointer outside the cells.
        /// </summary>
        [JSInvokable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public async Task HeatMapMouseMove(HeatMapMouseEventArgs args, Dictionary<string, int> elementSize)
        {
            args.ClientX = args.ClientX - elementSize["left"];
            args.ClientY = args.ClientY - elementSize["top"];
            if (this.IsHeatMapBoundary(args.ClientX, args.ClientY))
            {
                RectModel currentRect = this.GetCurrentRect(args.ClientX, args.ClientY);

                if (currentRect.Value != "")
                {
                    // XIndex and YIndex hold the row and column, the order CompleteDataSource
                    // uses.
                    double value = Convert.ToDouble(this.CompleteDataSource[currentRect.XIndex, currentRect.YIndex]);
                    if (this.LegendSettings.ShowGradientPointer && this.LegendSettings.Visible && this.PaletteSettings.Type == PaletteType.Gradient && this.CellSettings.BubbleType == BubbleType.Color)
                    {
                        // The pointer moves only for colour bubbles or tiles with a visible
                        // gradient legend, through the captured SvgPath reference, without a full
                        // render.
                        this.Visibility = "visible";
                        this.GradientDirection = this.HeatMapLegendModule.GetGradientDirection(value, this.LegendRectValues);
                        this.GradientPointRef.ChangeDirection(this.GradientDirection);
                    }

                    TooltipEventArgs eventArgs = new()
                    {
                        XLabel = currentRect.XLabel = currentRect.YIndex < this.XAxislabel.Count ? this.XAxislabel[currentRect.YIndex] : string.Empty,
                        YLabel = currentRect.YLabel = currentRect.XIndex < this.YAxislabel.Count ? this.YAxislabel[currentRect.XIndex] : string.Empty,
                        Value = double.Parse(currentRect.Value, CultureInfo.InvariantCulture)
                    };
                    await SfBaseUtils.InvokeEvent(this.Event?.TooltipRendering, eventArgs);
                    // A TooltipRendering handler can replace the text by setting Content; its
                    // first entry is used.
                    currentRect.DisplayText = eventArgs?.Content?.Length > 0 ? eventArgs?.Content[0] : currentRect?.DisplayText;
                    await this.RenderTooltip(currentRect);
                }
            }
            else
            {
                if (this.LegendSettings.ShowGradientPointer && this.LegendSettings.Visible && this.PaletteSettings.Type == PaletteType.Gradient)
                {
                    this.Visibility = "hidden";
                    this.GradientPointRef?.ChangeDirection(string.Empty);
                }
            }
        }
        #region Legend
        /// <summary>
        /// Calculate the label and rect size for initialing the clipRect.
        /// </summary>
        private void UpdateInitialClipRect()
        {
            // IsHorizontalGradient is set before CalculateBound because the title padding there
            // depends on it.
            this.IsHorizontalGradient = this.LegendSettings.Position == LegendPosition.Bottom || this.LegendSettings.Position == LegendPosition.Top;
            this.CalculateBound();
            if (this.LegendSettings.Visible)
            {
                int legendSpace = this.LegendSettings.ShowLabel ? this.IsHorizontalGradient ? this.Padding : 6 : 0;
                // A horizontal legend band is Padding × 2 + 6 + label height tall; with label
                // height 14 that is 40. A vertical legend uses the full plot height.
                int legendTextHeight = this.IsHorizontalGradient ? this.Padding * 2 + 6 + this.legendTextMaxHeight : Convert.ToInt32(this.InitialClipRect.Height);
                double titleHeight = 0;
                double titleWidth = 0;
                if (this.LegendSettings.Title.Text != string.Empty)
                {
                    titleHeight = this.MeasureTextSize(this.LegendSettings.Title.Text, this.LegendSettings.Title.TextStyle.Size).Height;
                    titleWidth = this.MeasureTextSize(this.LegendSettings.Title.Text, this.LegendSettings.Title.TextStyle.Size).Width;
                }

                if (this.LegendSettings.Position == LegendPosition.Bottom || this.LegendSettings.Position == LegendPosition.Top)
                {
                    // A horizontal legend takes its band, plus title height and Padding when
                    // titled, off the plot height.
                    this.InitialClipRect.Height = this.LegendSettings.Title.Text != string.Empty ? this.InitialClipRect.Height - (legendTextHeight + titleHeight + (this.Padding)) : this.InitialClipRect.Height - legendTextHeight;
                    this.LegendWidth = Convert.ToInt32(this.InitialClipRect.Width);
                    // LegendHeight here is label height + 6 + Padding, 30 for labels 14 tall. A
                    // top legend then pushes the plot down by 40, while a bottom legend moves it
                    // only by legendSpace.
                    this.LegendHeight = this.legendTextMaxHeight + 6 + this.Padding;
                    this.LegendHeight = this.LegendSettings.Title.Text != string.Empty ? this.LegendHeight + Convert.ToInt32(titleHeight) + this.Padding : this.LegendHeight;
                    this.InitialClipRect.Y += (this.LegendSettings.Position == LegendPosition.Top) ? this.LegendHeight + this.Padding : legendSpace;
                }
                else
                {
                    // A vertical legend is 2 × legendSpace + Padding plus the wider of the
                    // measured and computed label widths. With labels shown and a width of 30,
                    // that is 12 + 10 + 30 = 52.
                    this.LegendWidth = (2 * legendSpace) + this.Padding + ((this.legendTextMaxWidth > this.HeatMapLegendModule.LegendLabelMaxWidth(this.ColorCollection)) ? this.legendTextMaxWidth : Convert.ToInt32(this.HeatMapLegendModule.LegendLabelMaxWidth(this.ColorCollection)));
                    // The legend is widened to fit its title, then taken off the plot width; a
                    // left legend also shifts the plot right.
                    this.LegendWidth = (this.LegendWidth < titleWidth) ? Convert.ToInt32(titleWidth) : this.LegendWidth;
                    this.LegendHeight = (this.LegendHeight < titleHeight) ? Convert.ToInt32(titleHeight) : this.LegendHeight;
                    this.InitialClipRect.Width = this.InitialClipRect.Width - this.LegendWidth;
                    this.InitialClipRect.X = this.LegendSettings.Position == LegendPosition.Left ? this.InitialClipRect.X + this.LegendWidth : this.InitialClipRect.X;
                }
            }
        }
        #endregion

        /// <exclude/>
        public async Task Export(ExportType type, string fileName, PdfPageOrientation? orientation = null, bool allowDownload = true)
        {
            // Export works on the element found by this component's ID.
            await this.printExport.Export(type, fileName, this.ID, orientation, allowDownload);
        }

        /// <exclude />
        public async Task Print()
        {
            await this.printExport.Print(Element);
        }

        /// <summary>
        /// Recalculates the bounds and refreshes the heatmap.
        /// </summary>
        public async Task RefreshBound()
        {
            // Recomputes the layout from the stored sizes and re-renders without new measurements.
            this.UpdateInitialClipRect();
            this.StateHasChanged();
        }

        /// <exclude/>
        [JSInvokable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CalculateSize(Dictionary<string, int> availableSize, Dictionary<string, int> xAxisSize, Dictionary<string, int> yAxisSize, Dictionary<string, int> titleSize, Dictionary<string, int> legendTextSize = null)
        {
            // Called by the scripts with measured sizes; each group is applied only if it was
            // supplied, and the layout is recomputed at the end.
            this.elementBound = availableSize;
            if (availableSize != null)
            {
                this.AvailableWidth = this.Width != null ? (int)StringToNumber(this.Width, availableSize["width"]) : availableSize["width"];
                // An explicit Height is resolved against the parent height, while the measured
                // fallback uses the element's own height.
                this.AvailableHeight = this.Height != null ? (int)StringToNumber(this.Height, availableSize["parentHeight"]) : availableSize["height"];
            }

            if (xAxisSize != null && yAxisSize != null && titleSize != null)
            {
                this.XAxisMaxWidth = xAxisSize["width"];
                this.YAxisMaxWidth = yAxisSize["width"];
                this.XAxisMaxHeight = xAxisSize["height"];
                this.YAxisMaxHeight = yAxisSize["height"];
                this.TitleTextHeight = titleSize["height"];
            }

            if (legendTextSize != null)
            {
                this.legendTextMaxHeight = legendTextSize["height"];
                this.legendTextMaxWidth = legendTextSize["width"];
            }

            this.UpdateInitialClipRect();
        }
        // Hold the available client area bounds Specified in the tooltip module.
        private Dictionary<string, int> elementBound;

        /// <summary>
        /// Runs after the scripts load. It raises OnLoad, rebuilds the data, axis labels and
        /// palette in that order, and initializes the script side. It then fixes the label order,
        /// checks label overlap, prepares the tooltip and renders before raising Loaded.
        /// </summary>
        internal async Task Initialize()
        {
            await SfBaseUtils.InvokeEvent(this.Event?.OnLoad, new LoadedEventArgs()
            {
                Cancel = false
            });
            this.HeatMapDataSourceModule = new DataSource<TValue>(this);
            this.HeatMapDataSourceModule.DataProcessing(this.DataSource);
            this.HeatMapAxisModule = new Axis<TValue>(this);
            this.HeatMapAxisModule.GetAxisLabels(this.DataSource);
            this.HeatMapPaletteModule = new Palette<TValue>(this);
            this.HeatMapPaletteModule.GetColorCollection();
            this.TooltipModule = new Tooltip<TValue>(this);
            await this.InvokeMethod(
                "sfBlazor.HeatMap.initialize",
                new object[]
                {
                    this.Element,
                    this.DotnetObjectReference,
                    this.GetProperties(),
                });
            this.IsScriptRendered = true;
            this.Style = "user-select: none; position: relative; display: block;";
            SfBaseUtils.UpdateDictionary("style", this.Style, this.attributes);
            SfBaseUtils.UpdateDictionary("style", "height: " + this.AvailableHeight.ToString() + "px; width: " + this.AvailableWidth.ToString() + "px;", this.SvgAttributes);
            this.TitleAttributes = this.TitleAttribute();
            this.RectAttribute = this.GetRectAttr();
            this.TitleText = this.TitleSettings.Text;
            // The Y labels are reversed unless the axis is inversed, while the X labels are
            // reversed only when it is inversed; both the array and the list are reversed so they
            // stay aligned.
            if (this.YAxis.IsInversed is not true)
            {
                Array.Reverse(this.YAxis?.Labels);
                this.YAxislabel?.Reverse();
            }

            if (this.XAxis.IsInversed is true)
            {
                Array.Reverse(this.XAxis?.Labels);
                this.XAxislabel?.Reverse();
            }

            // Integer division over the X label count; a 580-wide plot with 12 labels gives 48.
            int cellWidth = Convert.ToInt32(this.InitialClipRect.Width) / this.XAxis.Labels.Length;
            await this.InterSectLabels(cellWidth);
            this.TooltipModule?.TooltipInitialize();
            // StateHasChanged is routed through InvokeAsync so that it runs on the renderer's
            // context.
            await this.InvokeAsync(() =>
            {
                this.StateHasChanged();
            });
            await SfBaseUtils.InvokeEvent(this.Event?.Loaded, new LoadedEventArgs() { Cancel = false });
        }

        /// <summary>
        /// A fixed set of border rect attributes keyed to this component's ID.
        /// </summary>
        private Dictionary<string, object> GetRectAttr()
        {
            return new Dictionary<string, object>()
                    {
                        { "id", this.ID + "_HeatmapBorder" },
                        { "opacity", 1 },
                        { "fill", "#FFFFFF" },
                        { "stroke-width", 0 },
                        { "stroke-dasharray", "undefined" },
                        { "x", 0 },
                        { "y", 0 },
                        { "rx", 0 },
                        { "ry", 0 },
                    };
        }

        /// <summary>
        /// Measures the approximate size of the given text.
        /// </summary>
        /// <exclude />
        internal Rect MeasureTextSize(string text, string size)
        {
            // Estimates text size without the browser. Each character's width comes from the
            // FontInfo table, or its average for characters not in the table, and the sum is
            // scaled by fontSize / 16. The height is 1.33 × fontSize, so 12px text is 15.96 tall.
            // Null or empty text returns a new Rect without measuring.
            double fontSize = PixelToNumber(size);
            double textWidth = 0;
            FontInfo fontInfo = new FontInfo();
            if (string.IsNullOrEmpty(text))
            {
                return new Rect();
            }

            for (int i = 0; i < text.Length; i++)
            {
                if (!fontInfo.Chars.TryGetValue(text[i], out double charWidth))
                {
                    charWidth = fontInfo.Average;
                }

                textWidth += charWidth;
            }

            return new Rect()
            {
                Width = textWidth * (fontSize / 16),
                Height = 1.33 * fontSize
            };
        }
    }
}
