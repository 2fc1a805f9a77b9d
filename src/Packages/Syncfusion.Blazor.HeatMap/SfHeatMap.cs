/*
 * Renders the heatmap as a Blazor component and holds its public settings. Child setting tags
 * reach this instance through a cascading value and hand their objects back through
 * UpdateChildProperties. OnInitializedAsync builds the root class list, the ID and the helper
 * modules, and OnParametersSetAsync compares parameters with private copies so PropertyChange runs
 * only after the first render. BuildRenderTree draws the background, title, axis labels, cells,
 * cell labels and legend from layout values computed elsewhere. It also rebuilds RectPosition,
 * ClonedPosition, Opacity and LegendRectValues on every pass, and the mouse handlers in the other
 * partial file read that state later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Syncfusion.Blazor.Internal;
using Syncfusion.Blazor.Data;
using Syncfusion.Blazor.DataVizCommon;
using Syncfusion.Blazor.HeatMap.Internal;


namespace Syncfusion.Blazor.HeatMap
{
    public partial class SfHeatMap<TValue> : SfBaseComponent, IHeatMap
    {

        /// <exclude />
        private Dictionary<string, object>? attributes = new Dictionary<string, object>();
        /// <summary>
        /// To set custom attributes with key-value pair, to be added to the heatmap element.
        /// </summary>
        /// <remarks>
        /// Events for example (onclick)="{Expression}", (ondblclick)="{Expression}"
        /// Styles for example style="background:red"
        /// Attributes for example class="customcss", aria-label="Google"
        /// </remarks>
        [Obsolete("This property is deprecated.Use @attributes to set additional attributes for heatmap element.")]
        [Parameter]
        public Dictionary<string, object>? HtmlAttributes { get; set; }


        /// <summary>
        /// Gets or sets the boolean value that indicates whether performing the selection operation is possible or not.
        /// </summary>
        [Parameter]
        public bool AllowSelection { get; set; }

        /// <summary>
        /// Gets or sets the boolean value that indicates whether performing the selection operation is possible or not.
        /// </summary>
        /// <exclude />
        private bool allowSelection { get; set; }

        /// <summary>
        /// The render code reads this public property directly, and a child tag replaces it through
        /// UpdateChildProperties with the "cellSettings" key; the private copy below is set only
        /// once, in OnInitializedAsync.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapCellSettings tag")]
        [Parameter]
        public HeatMapCellSettings CellSettings { get; set; } = new HeatMapCellSettings();

        /// <exclude />
        private HeatMapCellSettings cellSettings { get; set; } = new HeatMapCellSettings();

        /// <summary>
        /// Gets or sets the value for heatmap. It could be IEnumerable.
        /// </summary>
        [Parameter]
        public TValue DataSource { get; set; }

        /// <exclude />
        private TValue dataSource { get; set; }

        /// <summary>
        /// Copied into dataSourceSettings once during initialization; a child tag replaces it
        /// through the "dataSourceSettings" key.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapDataSourceSettings tag")]
        [Parameter]
        public HeatMapDataSourceSettings DataSourceSettings { get; set; } = new HeatMapDataSourceSettings();

        /// <exclude/>
        private HeatMapDataSourceSettings dataSourceSettings { get; set; } = new HeatMapDataSourceSettings();

        /// <summary>
        /// Constructing the heatmap events using the creation of element.
        /// </summary>
        internal HeatMapEvents? Event { get; set; } = new HeatMapEvents();

        /// <summary>
        /// To enable or disable the heatmap persistence state.
        /// </summary>
        [Obsolete("This property is deprecated.")]
        [Parameter]
        public bool EnablePersistence { get; set; }

        /// <summary>
        /// Gets or set the value to calculate the height of heatmap.
        /// </summary>
        [Parameter]
        public string Height { get; set; }

        /// <summary>
        /// Gets or set the value to calculate the height of heatmap.
        /// </summary>
        /// <exclude />
        private string height { get; set; }

        /// <summary>
        /// Gets or sets the ID for heatmap.
        /// </summary>
        [Parameter]
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Has no Parameter attribute, so it can only change through UpdateChildProperties with the
        /// "legendSettings" key or from code; layout and legend rendering both read it.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapLegendSettings tag")]
        public HeatMapLegendSettings LegendSettings { get; set; } = new HeatMapLegendSettings();

        /// <exclude />
        private HeatMapLegendSettings legendSettings { get; set; } = new HeatMapLegendSettings();

        [Obsolete("This property is deprecated.")]
        [Parameter]
        public string Locale { get; set; } = string.Empty;

        /// <summary>
        /// Margin.Top places the title baseline in BuildRenderTree, and CalculateBound subtracts
        /// all four sides from the available size.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapMargin tag")]
        [Parameter]
        public HeatMapMargin Margin { get; set; } = new HeatMapMargin();

        /// <summary>
        /// Type chooses between the gradient legend and the fixed legend, and EmptyPointColor fills
        /// tile cells whose value is null.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapPaletteSettings tag")]
        [Parameter]
        public HeatMapPaletteSettings PaletteSettings { get; set; } = new HeatMapPaletteSettings();

        /// <summary>
        /// To configure the heatmap rendering mode like SVG or Canvas.
        /// </summary>
        [Obsolete("This property is deprecated.We will remove Auto type and Canvas type rendering")]
        [Parameter]
        public DrawType RenderingMode { get; set; }

        [Obsolete("This property is deprecated. Use Enable property in TooltipSettings tag")]
        [Parameter]
        public bool ShowTooltip { get; set; } = true;

        /// <summary>
        /// Text is copied into TitleText by Initialize and PropertyChange, and TextStyle sets the
        /// font of the title SvgText.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapTitleSettings tag")]
        [Parameter]
        public HeatMapTitleSettings TitleSettings { get; set; } = new HeatMapTitleSettings();

        /// <summary>
        /// Gets or set the value that is used to style the heatmap component.
        /// </summary>
        [Parameter]
        public HeatMapTheme Theme { get; set; }

        /// <summary>
        /// TextStyle and Border are sent to the script tooltip on every RenderTooltip call.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapTooltipSettings tag")]
        [Parameter]
        public HeatMapTooltipSettings TooltipSettings { get; set; } = new HeatMapTooltipSettings();

        /// <summary>
        /// Gets or set the value to calculate the width of the heatmap.
        /// </summary>
        [Parameter]
        public string Width { get; set; }

        /// <summary>
        /// Gets or set the value to calculate the width of the heatmap.
        /// </summary>
        /// <exclude />
        private string width { get; set; }


        /// <summary>
        /// Appended to the fixed class list only in OnInitializedAsync, so a later change to this
        /// value does not reach the root element.
        /// </summary>
        [Parameter]
        public string CssClass { get; set; } = string.Empty;

        /// <summary>
        /// Replaced by the "xAxis" child key; OnParametersSetAsync tracks its changes under the key
        /// "XLabels", which has no branch of its own in PropertyChange.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapXAxis tag")]
        [Parameter]
        public HeatMapXAxis XAxis { get; set; } = new HeatMapXAxis();
        /// <exclude />
        private HeatMapXAxis xAxis { get; set; } = new HeatMapXAxis();
        /// <summary>
        /// Has no Parameter attribute; the "yAxis" child key replaces it, and changes are tracked
        /// under "YLabels".
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapYAxis tag")]
        public HeatMapYAxis YAxis { get; set; } = new HeatMapYAxis();
        /// <exclude />
        private HeatMapYAxis yAxis { get; set; } = new HeatMapYAxis();
        /// <exclude />
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Method for resetting properties.
        /// </summary>
        /// <exclude />
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void UpdateChildProperties(string key, object value)
        {
            // Each key stores the boxed value in the matching public property with a direct cast,
            // so a value of the wrong type throws InvalidCastException; an unknown key falls
            // through and nothing changes.
            switch (key)
            {
                case "xAxis":
                    this.XAxis = (HeatMapXAxis)value;
                    break;
                case "yAxis":
                    this.YAxis = (HeatMapYAxis)value;
                    break;
                case "titleSettings":
                    this.TitleSettings = (HeatMapTitleSettings)value;
                    break;
                case "margin":
                    this.Margin = (HeatMapMargin)value;
                    break;
                case "cellSettings":
                    this.CellSettings = (HeatMapCellSettings)value;
                    break;
                case "paletteSettings":
                    this.PaletteSettings = (HeatMapPaletteSettings)value;
                    break;
                case "legendSettings":
                    this.LegendSettings = (HeatMapLegendSettings)value;
                    break;
                case "tooltipSettings":
                    this.TooltipSettings = (HeatMapTooltipSettings)value;
                    break;
                case "dataSourceSettings":
                    this.DataSourceSettings = (HeatMapDataSourceSettings)value;
                    break;
                case "event":
                    this.Event = (HeatMapEvents)value;
                    break;
            }
        }

        /// <summary>
        /// Sets up state that exists before the scripts load; Initialize rebuilds the data, axis
        /// and palette modules later, once the scripts are in place.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            // The class entry added here is overwritten by UpdateDictionary below, which also adds
            // any CssClass.
            this.attributes = new Dictionary<string, object>();
            this.HeatmapThemeStyle = HeatMapHelper.GetHeatMapThemeStyles(this.Theme.ToString());
            this.attributes.Add("class", "e-control e-heatmap e-lib e-touch");
            // The modules are created now so that a render before Initialize already has non-null
            // legend, axis and palette helpers.
            this.HeatMapLegendModule = new Legend<TValue>(this);
            this.HeatMapAxisModule = new Axis<TValue>(this);
            this.HeatMapPaletteModule = new Palette<TValue>(this);
            this.HeatMapDataSourceModule = new DataSource<TValue>(this);
            this.HeatMapTooltipModule = new Tooltip<TValue>(this);
            string classNames = "e-control e-heatmap e-lib e-touch";
            if (!string.IsNullOrEmpty(this.CssClass))
            {
                // For example, a CssClass of "dark" gives "e-control e-heatmap e-lib e-touch
                // dark".
                classNames = classNames + " " + this.CssClass;
            }

            SfBaseUtils.UpdateDictionary("class", classNames, this.attributes);
            // An empty ID is replaced with a generated one, and every element ID built during
            // rendering (SVG, cells, labels, legend) is derived from this value.
            this.ID = this.ID == string.Empty ? SfBaseUtils.GenerateID("heatmap") : this.ID;
            this.SvgID = this.ID + "_svg";
            // The print and export helper keeps the JS runtime so that Export and Print can call
            // into the browser.
            this.printExport = new SvgPrintExport(this.JSRuntime);
            // These private copies are the first "previous" values that NotifyPropertyChanges
            // compares against on each later parameter set.
            this.dataSource = this.DataSource;
            this.dataSourceSettings = this.DataSourceSettings;
            this.cellSettings = this.CellSettings;
            // Declares which script modules and dependent scripts this component needs;
            // OnAfterScriptRendered is what then runs Initialize.
            this.ScriptModules = SfScriptModules.CheckBox | SfScriptModules.BlazorHeatMap;
            this.DependentScripts = new List<ScriptModules>() { ScriptModules.DataManager, ScriptModules.BlazorDiagram };
        }

        /// <exclude />
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            // Each call compares the incoming parameter with its stored copy, records a change
            // under the given key in PropertyChanges, and returns the value to keep as the new
            // copy.
            this.allowSelection = this.NotifyPropertyChanges("AllowSelection", this.AllowSelection, this.allowSelection);
            this.width = this.NotifyPropertyChanges("Width", this.Width, this.width);
            this.height = this.NotifyPropertyChanges("Height", this.Height, this.height);
            this.xAxis = this.NotifyPropertyChanges("XLabels", this.XAxis, this.xAxis);
            this.yAxis = this.NotifyPropertyChanges("YLabels", this.YAxis, this.yAxis);
            this.dataSource = this.NotifyPropertyChanges("DataSource", this.DataSource, this.dataSource);

            // Before the first render IsRendered is false, so changes are not dispatched here;
            // Initialize reads the current values directly instead.
            if (this.PropertyChanges.Count > 0 && this.IsRendered)
            {
                await this.PropertyChange(this.PropertyChanges);
            }
        }

        /// <summary>
        /// Initializes the heatmap once the scripts are rendered.
        /// </summary>
        /// <exclude />
        internal override async Task OnAfterScriptRendered()
        {
            // Initialize calls into the scripts, so it can only run once they are loaded.
            await this.Initialize();
        }
        /// <exclude />
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
          await  base.OnAfterRenderAsync(firstRender);
            if (firstRender)
            {
                // Created fires on the first render only, with null arguments.
                await SfBaseUtils.InvokeEvent<object?>(this.Event?.Created, null);
            }
        }

        /// <exclude />
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals, so the diff matches the same element on each
            // render; loops reuse the same numbers on every pass.
            builder.OpenComponent<SyncfusionLicense>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, "\r\n");
            builder.OpenComponent<ResourceManager>(2);
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n\r\n");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "id", this.ID);
            builder.AddMultipleAttributes(6, this.attributes);
            // The captured reference is the handle that every JS interop call in the other partial
            // file passes as its element.
            builder.AddElementReferenceCapture(7, elementReference => this.Element = elementReference);
            // Cascades this instance to the child setting tags in ChildContent so they can push
            // their objects back through UpdateChildProperties.
            builder.OpenComponent<CascadingValue<SfHeatMap<TValue>>>(8);
            builder.AddAttribute(9, "Value", this);
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(11, this.ChildContent)));
            builder.CloseComponent();
            builder.AddMarkupContent(12, "\r\n\r\n        ");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "id", this.ID + "_Secondary_Element");
            builder.AddAttribute(15, "style", "position: relative;");
            builder.CloseElement();
            builder.AddMarkupContent(16, "\r\n        ");
            // The tooltip fragment is emitted before the SVG element.
            builder.AddContent(17, this.TooltipContent);
            // ComponentDispose sets isDestroyed, after which only the outer div, the cascading
            // value, the empty div and the tooltip content are rendered.
            if (!this.isDestroyed)
            {
                builder.OpenElement(18, "svg");
                builder.AddAttribute(19, "id", this.SvgID);
                builder.AddMultipleAttributes(20, this.SvgAttributes);
                builder.OpenComponent<SvgRect>(21);
                builder.AddAttribute(22, "Id", this.ID + "_HeatmapBorder");
                // The background rect spans AvailableWidth × AvailableHeight and takes the shared
                // Opacity field, which still holds the last value set during the previous render's
                // cell loop.
                builder.AddAttribute(23, "Fill", this.HeatmapThemeStyle.Background);
                builder.AddAttribute(24, "Opacity", this.Opacity);
                builder.AddAttribute(25, "StrokeWidth", 0d);
                builder.AddAttribute(26, "Stroke", "undefined");
                builder.AddAttribute(27, "X", 0d);
                builder.AddAttribute(28, "Y", 0d);
                builder.AddAttribute(29, "Rx", 0d);
                builder.AddAttribute(30, "Ry", 0d);
                builder.AddAttribute(31, "Width", (double)this.AvailableWidth);
                builder.AddAttribute(32, "Height", (double)this.AvailableHeight);
                builder.CloseComponent();
                builder.AddMarkupContent(33, "\r\n            ");
                builder.OpenComponent<SvgText>(34);
                builder.AddAttribute(35, "Id", this.ID + "_HeatmapTitle");
                builder.AddAttribute(36, "Fill", this.TitleSettings.TextStyle.Color);
                builder.AddAttribute(37, "FontSize", this.TitleSettings.TextStyle.Size);
                builder.AddAttribute(38, "FontStyle", this.TitleSettings.TextStyle.FontStyle);
                // Integer division centres the title; AvailableWidth 600 gives X "300", and
                // Margin.Top 10 with TitleTextHeight 20 gives Y = 10 + 60 / 4 = 25.
                builder.AddAttribute(39, "X", (this.AvailableWidth / 2).ToString(this.Culture));
                builder.AddAttribute(40, "Y", (this.Margin.Top + (this.TitleTextHeight * 3 / 4)).ToString(this.Culture));
                builder.AddAttribute(41, "DominantBaseline", "auto");
                builder.AddAttribute(42, "TextAnchor", "middle");
                builder.AddAttribute(43, "FontWeight", "500");
                builder.AddAttribute(44, "FontFamily", this.TitleSettings.TextStyle.FontFamily);
                builder.AddAttribute(45, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(46, this.TitleText)));
                builder.CloseComponent();
                builder.AddMarkupContent(47, "\r\n            ");
                builder.OpenElement(48, "g");
                builder.AddAttribute(49, "id", this.ID + "AxisCollection");
                builder.OpenElement(50, "g");
                builder.AddAttribute(51, "id", this.ID + "XAxisGroup");
                // X-axis labels, the X border and the X title are drawn only when XAxislabel has
                // at least one entry.
                if (this.XAxislabel?.Count > 0)
                {
                    // Trimmed labels are used when EnableTrim is set, or when LabelInterSect
                    // reported an overlap, the action is Trim and a trimmed array exists.
                    string[] xLabels = this.XAxis.EnableTrim || (this.IsLabelInterSect && this.XAxis.LabelIntersectAction == LabelIntersectAction.Trim && this.TrimmedXLabel != null) ? this.TrimmedXLabel : this.XAxislabel.ToArray();
                    // The label count is capped at the number of cells; 12 labels over 10 cells
                    // gives 10, and a 500-wide plot then gives a cell width of 50.
                    int xLabelCount = xLabels.Length > this.XAxisCellLength ? this.XAxisCellLength : xLabels.Length;
                    double xCellWidth = this.InitialClipRect.Width / xLabelCount;
                    // The Y position is the top of the plot when the axis is opposed, or 2 ×
                    // Padding below the plot when a horizontal legend sits at the bottom.
                    // Otherwise it is measured up from the bottom edge, by label width when labels
                    // rotate 45° or more, and by label height when they do not.
                    double xLabelY = this.XAxis.OpposedPosition ? this.InitialClipRect.Y : (this.IsHorizontalGradient && this.LegendSettings.Position == LegendPosition.Bottom) ? this.InitialClipRect.Y + this.InitialClipRect.Height + (2 * this.Padding) : this.XAxis.LabelRotation >= 45 ? this.AvailableHeight - this.XAxisMaxWidth : this.AvailableHeight - this.XAxisMaxHeight;
                    // When an axis title is shown below the plot and the legend is not at the
                    // bottom, the labels move up by the title height plus Padding to leave room
                    // for the title.
                    xLabelY = this.XAxis.Title.Text != string.Empty && this.LegendSettings.Position != LegendPosition.Bottom && !this.XAxis.OpposedPosition ? xLabelY - (this.MeasureTextSize(this.XAxis.Title.Text, this.XAxis.Title.TextStyle.Size).Height + this.Padding) : xLabelY;
                    if (this.XAxis.ValueType != ValueType.DateTime)
                    {
                        for (int i = 0; i < xLabels.Length; i++)
                        {
                            double textWidth = this.MeasureTextSize(xLabels[i], this.XAxis.TextStyle.Size).Width;
                            // Non-opposed labels are centred in their cell: with X 60, cell width
                            // 50, i 2 and text width 20, X = 60 + 100 + 25 − 10 = 175. An opposed
                            // Y axis uses only the cell centre and ignores the plot X and the text
                            // width.
                            double xLabelX = this.YAxis.OpposedPosition ? (xCellWidth / 2) + (xCellWidth * i) : this.InitialClipRect.X + (i * xCellWidth) + ((xCellWidth / 2) - (textWidth / 2));
                            // The rotation pivots on the label's own anchor point, and every
                            // number is formatted with Culture so the decimal separator matches
                            // across attributes.
                            string transform = "rotate(" + string.Format(this.Culture, "{0}", this.XAxis.LabelRotation) + "," + string.Format(this.Culture, "{0}", xLabelX) + "," + string.Format(this.Culture, "{0}", xLabelY) + ")";
                            string labelText = this.HeatMapLegendModule.FormatValue(xLabels[i], this.XAxis.LabelFormat);
                            // An Increment other than 1 replaces the text with i × Increment; for
                            // example Increment 5 at i 3 shows "15".
                            if (this.XAxis.Increment != 1 && i < xLabelCount)
                            {
                                labelText = (i * this.XAxis.Increment).ToString(this.Culture);
                            }

                            // Interval thins the labels: Interval 2 draws indices 0, 2, 4 and so
                            // on. Indices at or beyond the capped count are never drawn.
                            if (i % this.XAxis.Interval == 0 && i < xLabelCount)
                            {
                                builder.OpenElement(52, "text");
                                builder.AddAttribute(53, "id", this.ID + "_XAxis_Label" + i.ToString());
                                builder.AddAttribute(54, "font-weight", "normal");
                                builder.AddAttribute(55, "font-style", "normal");
                                builder.AddAttribute(56, "fill", this.HeatmapThemeStyle.AxisLabel);
                                builder.AddAttribute(57, "font-size", this.XAxis.TextStyle.Size);
                                builder.AddAttribute(58, "text-anchor", "start");
                                builder.AddAttribute(59, "dominant-baseline", "auto");
                                builder.AddAttribute(60, "font-family", this.XAxis.TextStyle.FontFamily);
                                builder.AddAttribute(61, "x", string.Format(this.Culture, "{0}", xLabelX));
                                builder.AddAttribute(62, "y", string.Format(this.Culture, "{0}", xLabelY));
                                builder.AddAttribute(63, "transform", transform);
                                builder.AddContent(64, labelText);
                                builder.CloseElement();
                            }
                        }
                    }
                    else if (this.XAxis.ValueType == ValueType.DateTime)
                    {
                        // DateTime axes are drawn entirely by the axis module from the same label
                        // array.
                        builder.AddContent(65, this.HeatMapAxisModule.RenderDateTimeAxis(true, xLabels, this.ID + "_XAxis_Label", this.XAxis.TextStyle.Color));
                    }

                    // A border is drawn only when it has a positive width and its type is not
                    // WithoutBorder.
                    if (this.XAxis.Border.Width > 0 && this.XAxis.Border.Type != BorderType.WithoutBorder)
                    {
                        builder.AddContent(66, this.HeatMapAxisModule.DrawAxisBorder(true));
                    }

                    if (this.XAxis.Title.Text != string.Empty)
                    {
                        builder.AddContent(67, this.HeatMapAxisModule.RenderAxisTitle(true));
                    }
                }

                builder.CloseElement();
                builder.AddMarkupContent(68, "\r\n                ");
                builder.OpenElement(69, "g");
                builder.AddAttribute(70, "id", this.ID + "YAxisGroup");
                if (this.YAxis.Labels != null)
                {
                    if (this.YAxislabel?.Count > 0)
                    {
                        // An opposed axis places its labels Padding to the right of the plot with
                        // start anchoring; otherwise they end Padding to the left of the plot with
                        // end anchoring.
                        double yLabelX = this.YAxis.OpposedPosition ? this.InitialClipRect.Width + this.Padding + this.InitialClipRect.X : this.InitialClipRect.X - this.Padding;
                        int yLabelCount = this.YAxislabel.Count > this.YAxisCellLength ? this.YAxisCellLength : this.YAxislabel.Count;
                        // Rows are sized the same way as columns: labels are capped at the cell
                        // count, and the plot height is split evenly between them.
                        double yCellHeight = this.InitialClipRect.Height / yLabelCount;
                        if (this.YAxis.ValueType != ValueType.DateTime)
                        {
                            for (int i = 0; i < this.YAxislabel.Count; i++)
                            {
                                // Each label is centred in its row; with plot Y 40, row height 30
                                // and i 1, Y = 15 + 40 + 30 = 85. An opposed X axis pushes every
                                // row down by the X label band.
                                double yLabelY = this.XAxis.OpposedPosition ? (this.XAxis.LabelRotation >= 45 ? this.XAxisMaxWidth : this.XAxisMaxHeight) + ((yCellHeight / 2) + this.InitialClipRect.Y) + (yCellHeight * i) : (yCellHeight / 2) + this.InitialClipRect.Y + (yCellHeight * i);
                                // A transform is written only for a non-zero rotation; otherwise
                                // the attribute is an empty string.
                                string transform = this.YAxis.LabelRotation != 0 ? "rotate(" + this.YAxis.LabelRotation.ToString(this.Culture) + "," + yLabelX.ToString(this.Culture) + "," + yLabelY.ToString(this.Culture) + ")" : string.Empty;
                                string textAnchor = this.YAxis.OpposedPosition ? "start" : "end";
                                if (i % this.YAxis.Interval == 0 && i < yLabelCount)
                                {
                                    builder.OpenElement(71, "text");
                                    builder.AddAttribute(72, "id", this.ID + "_YAxis_Label" + i.ToString());
                                    builder.AddAttribute(73, "font-weight", "normal");
                                    builder.AddAttribute(74, "font-style", "normal");
                                    builder.AddAttribute(75, "fill", this.HeatmapThemeStyle.AxisLabel);
                                    builder.AddAttribute(76, "font-size", this.YAxis.TextStyle.Size);
                                    builder.AddAttribute(77, "text-anchor", textAnchor);
                                    builder.AddAttribute(78, "dominant-baseline", "middle");
                                    builder.AddAttribute(79, "font-family", this.YAxis.TextStyle.FontFamily);
                                    builder.AddAttribute(80, "x", string.Format(this.Culture, "{0}", yLabelX));
                                    builder.AddAttribute(81, "y", string.Format(this.Culture, "{0}", yLabelY));
                                    builder.AddAttribute(82, "transform", transform);
                                    // Trimmed Y labels are used only when EnableTrim is set and
                                    // LabelInterSect supplied an array.
                                    builder.AddContent(83, this.HeatMapLegendModule.FormatValue(this.YAxis.EnableTrim && this.TrimmedYLabel != null ? this.TrimmedYLabel[i] : this.YAxislabel[i], this.YAxis.LabelFormat));
                                    builder.CloseElement();
                                }
                            }
                        }
                        else if (this.YAxis.ValueType == ValueType.DateTime)
                        {
                            builder.AddContent(84, this.HeatMapAxisModule.RenderDateTimeAxis(false, this.YAxislabel.ToArray(), this.ID + "_YAxis_Label", this.YAxis.TextStyle.Color));
                        }

                        if (this.YAxis.Border.Width > 0 && this.YAxis.Border.Type != BorderType.WithoutBorder)
                        {
                            builder.AddContent(85, this.HeatMapAxisModule.DrawAxisBorder(false));
                        }

                        if (this.YAxis.Title.Text != string.Empty)
                        {
                            builder.AddContent(86, this.HeatMapAxisModule.RenderAxisTitle(false));
                        }
                    }
                }

                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(87, "\r\n\r\n            ");
                builder.OpenElement(88, "g");
                builder.AddAttribute(89, "id", this.ID + "_Container_RectGroup");
                // In tile mode every render rebuilds both cell stores: ClonedPosition, sized rows
                // × columns of the data, and the flat RectPosition list.
                if (this.CellSettings.TileType == CellType.Tile && this.CompleteDataSource != null)
                {
                    this.ClonedPosition = new RectModel[this.CompleteDataSource.GetLength(0), this.CompleteDataSource.GetLength(1)];
                    this.RectPosition.Clear();
                    // Tile IDs start at _HeatMapRect_1, and the label loop below adds 1 to its
                    // index to look up the same ID in the selection.
                    int rectIndex = 1;
                    // Cell size comes from the axis cell counts, not the data dimensions; rows
                    // step down in Y and columns step across in X.
                    double cellWidth = this.InitialClipRect.Width / this.XAxisCellLength;
                    double cellHeight = this.InitialClipRect.Height / this.YAxisCellLength;
                    for (int row = 0; row < this.CompleteDataSource.GetLength(0); row++)
                    {
                        for (int column = 0; column < this.CompleteDataSource.GetLength(1); column++)
                        {
                            double rectX = this.InitialClipRect.X + (cellWidth * column);
                            // As with the Y labels, an opposed X axis shifts every cell down by
                            // the height of the X label band.
                            double rectY = this.XAxis.OpposedPosition ? (this.XAxis.LabelRotation >= 45 ? this.XAxisMaxWidth : this.XAxisMaxHeight) + this.InitialClipRect.Y + (cellHeight * row) : this.InitialClipRect.Y + (cellHeight * row);
                            // A null cell takes EmptyPointColor; any other value is mapped to a
                            // colour by the palette module.
                            string fillColor = !this.CompleteDataSource[row, column].HasValue ? this.PaletteSettings.EmptyPointColor : this.HeatMapPaletteModule.GetColorByValue(Convert.ToDouble(this.CompleteDataSource[row, column]));
                            // A null value formats to an empty string, and the mouse handlers test
                            // for that empty Value to skip cells that have no data.
                            string cellValue = string.Format(this.Culture, "{0}", this.CompleteDataSource[row, column]);
                            string xLabel = column < this.XAxislabel.Count ? this.XAxislabel[column] : string.Empty;
                            string yLabel = row < this.YAxislabel.Count ? this.YAxislabel[row] : string.Empty;
                            // The tooltip text has the form "xLabel | yLabel: formatted value"; a
                            // missing label becomes an empty string.
                            string displayText = xLabel + " | " + yLabel + ": " + this.HeatMapLegendModule.FormatValue(cellValue, this.CellSettings.Format);
                            // While a selection exists, selected cells keep opacity 1 and all
                            // others drop to 0.3; with no selection every cell is at 1.
                            this.Opacity = this.selectedRectPosition.Count > 0 ? HeatMapHelper.IsCellSelected(this.selectedRectPosition, this.ID + "_HeatMapRect_" + rectIndex.ToString()) ? 1 : 0.3 : 1;
                            builder.OpenComponent<SvgRect>(90);
                            builder.AddAttribute(91, "Id", this.ID + "_HeatMapRect_" + rectIndex.ToString());
                            builder.AddAttribute(92, "Fill", fillColor);
                            builder.AddAttribute(93, "Opacity", this.Opacity);
                            builder.AddAttribute(94, "Stroke", this.CellSettings.Border.Color);
                            builder.AddAttribute(95, "StrokeWidth", (double)this.CellSettings.Border.Width);
                            builder.AddAttribute(96, "X", rectX);
                            builder.AddAttribute(97, "Y", rectY);
                            builder.AddAttribute(98, "Rx", (double)this.CellSettings.Border.Radius);
                            builder.AddAttribute(99, "Ry", (double)this.CellSettings.Border.Radius);
                            builder.AddAttribute(100, "Width", cellWidth);
                            builder.AddAttribute(101, "Height", cellHeight);
                            builder.CloseComponent();
                            // The flat list is searched by ID and supplies the first and last
                            // cells for boundary tests.
                            this.RectPosition.Add(new RectModel()
                            {
                                Width = cellWidth,
                                Height = cellHeight,
                                XValue = null,
                                X = rectX,
                                Y = rectY,
                                YValue = null,
                                Value = cellValue,
                                ID = this.ID + "_HeatMapRect_" + rectIndex.ToString(),
                                XIndex = row,
                                YIndex = column,
                                DisplayText = displayText,
                                XLabel = xLabel,
                                YLabel = yLabel,
                            });
                            // The same cell data stored by [row, column] lets GetCurrentRect
                            // hit-test in constant time. XIndex holds the row and YIndex the
                            // column, the order the mouse-move handler uses to index
                            // CompleteDataSource.
                            this.ClonedPosition[row, column] = new RectModel()
                            {
                                Width = cellWidth,
                                Height = cellHeight,
                                XValue = null,
                                X = rectX,
                                Y = rectY,
                                YValue = null,
                                Value = cellValue,
                                ID = this.ID + "_HeatMapRect_" + rectIndex.ToString(),
                                XIndex = row,
                                YIndex = column,
                                DisplayText = displayText,
                                XLabel = xLabel,
                                YLabel = yLabel,
                            };
                            rectIndex++;
                        }
                    }
                }
                else if (this.CompleteDataSource != null)
                {
                    // Bubble mode passes the row and column counts; the fragment fills
                    // RectPosition and ClonedPosition when it runs.
                    builder.AddContent(102, this.RenderBubbleElements(this.CompleteDataSource.GetLength(0), this.CompleteDataSource.GetLength(1), this.ID, this.CompleteDataSource));
                }

                builder.CloseElement();
                builder.AddMarkupContent(103, "\r\n            ");
                builder.OpenElement(104, "g");
                builder.AddAttribute(105, "id", this.ID + "_Container_TextGroup");
                // Cell labels are skipped for sector bubbles.
                if (this.CellSettings.ShowLabel && this.CompleteDataSource != null && this.CellSettings.BubbleType != BubbleType.Sector)
                {
                    int labelIndex = 0;
                    double cellWidth = this.InitialClipRect.Width / this.XAxisCellLength;
                    double cellHeight = this.InitialClipRect.Height / this.YAxisCellLength;
                    for (int row = 0; row < this.CompleteDataSource.GetLength(0); row++)
                    {
                        for (int column = 0; column < this.CompleteDataSource.GetLength(1); column++)
                        {
                            double textX = this.InitialClipRect.X + (cellWidth * column) + (cellWidth / 2);
                            double textY = this.XAxis.OpposedPosition ? (this.XAxis.LabelRotation >= 45 ? this.XAxisMaxWidth : this.XAxisMaxHeight) + this.InitialClipRect.Y + (cellHeight * row) + (cellHeight / 2) : this.InitialClipRect.Y + (cellHeight * row) + (cellHeight / 2);
                            string rectValue = this.HeatMapLegendModule.FormatValue(string.Format(this.Culture, "{0}", this.CompleteDataSource[row, column]), this.CellSettings.Format);
                            // Label IDs are 0-based, so labelIndex + 1 finds the matching tile in
                            // the selection when setting opacity.
                            this.Opacity = this.selectedRectPosition.Count > 0 ? HeatMapHelper.IsCellSelected(this.selectedRectPosition, this.ID + "_HeatMapRect_" + (labelIndex + 1).ToString()) ? 1 : 0.3 : 1;
                            // Without an explicit text colour, the label takes a saturated version
                            // of its cell's palette colour; a null cell converts to 0 for this
                            // lookup.
                            string textColor = this.CellSettings.TextStyle.Color != string.Empty ? this.CellSettings.TextStyle.Color : HeatMapHelper.GetSaturatedColor(this.HeatMapPaletteModule.GetColorByValue(Convert.ToDouble(this.CompleteDataSource[row, column])));
                            // With a fixed palette and scripts rendered, the legend module can
                            // change the colour to reflect the toggle state of the value.
                            textColor = this.PaletteSettings.Type == PaletteType.Fixed && this.IsScriptRendered ? this.HeatMapLegendModule.SetToggleColor(this.CompleteDataSource[row, column], textColor) : textColor;
                            builder.OpenComponent<SvgText>(106);
                            builder.AddAttribute(107, "Id", this.ID + "_HeatMapRectLabels_" + labelIndex.ToString());
                            builder.AddAttribute(108, "Fill", textColor);
                            builder.AddAttribute(109, "FontSize", this.CellSettings.TextStyle.Size);
                            builder.AddAttribute(110, "FontStyle", this.CellSettings.TextStyle.FontStyle);
                            builder.AddAttribute(111, "X", textX.ToString(this.Culture));
                            builder.AddAttribute(112, "Y", textY.ToString(this.Culture));
                            builder.AddAttribute(113, "Opacity", this.Opacity);
                            builder.AddAttribute(114, "DominantBaseline", "middle");
                            builder.AddAttribute(115, "TextAnchor", "middle");
                            builder.AddAttribute(116, "FontWeight", this.CellSettings.TextStyle.FontWeight);
                            builder.AddAttribute(117, "FontFamily", this.CellSettings.TextStyle.FontFamily);
                            builder.AddAttribute(118, "ChildContent", (RenderFragment)(labelBuilder => labelBuilder.AddContent(119, rectValue)));
                            builder.CloseComponent();
                            labelIndex++;
                        }
                    }
                }

                builder.CloseElement();
                // A gradient legend needs data, a visible legend and a gradient palette, and
                // either tiles or colour-type bubbles.
                bool isGradientLegend = this.CompleteDataSource != null && this.LegendSettings.Visible && ((this.CellSettings.BubbleType == BubbleType.Color && this.CellSettings.TileType == CellType.Bubble) || this.CellSettings.TileType == CellType.Tile) && this.PaletteSettings.Type == PaletteType.Gradient;
                if (isGradientLegend)
                {
                    builder.OpenElement(120, "g");
                    builder.AddAttribute(121, "id", this.ID + " _Heatmap_Legend");
                    // The group is clipped by the clipPath defined at the end of this block under
                    // the same ID.
                    builder.AddAttribute(122, "style", "clip-path:url(#" + this.ID + "_clipPath)");
                    if (this.InitialClipRect != null)
                    {
                        // LegendRectValues is recomputed during render and kept; the mouse
                        // handlers and the gradient pointer read it afterwards.
                        this.LegendRectValues = this.HeatMapLegendModule.LegendHeightAndWidth(this.InitialClipRect);
                        builder.OpenComponent<SvgRect>(123);
                        builder.AddAttribute(124, "Id", this.ID + "_LegendBound");
                        builder.AddAttribute(125, "X", this.LegendRectValues.X);
                        builder.AddAttribute(126, "Y", this.LegendRectValues.Y);
                        builder.AddAttribute(127, "Width", this.LegendRectValues.Width);
                        builder.AddAttribute(128, "Height", this.LegendRectValues.Height);
                        builder.AddAttribute(129, "Rx", 0d);
                        builder.AddAttribute(130, "Ry", 0d);
                        builder.AddAttribute(131, "StrokeWidth", 0d);
                        builder.CloseComponent();
                    }

                    builder.OpenElement(132, "defs");
                    builder.OpenElement(133, "linearGradient");
                    builder.AddAttribute(134, "id", this.ID + "_lineargradient");
                    builder.AddAttribute(135, "x1", "0%");
                    builder.AddAttribute(136, "y1", "0%");
                    // The gradient runs left to right for a horizontal legend and top to bottom
                    // otherwise.
                    builder.AddAttribute(137, "x2", this.IsHorizontalGradient ? "100%" : "0%");
                    builder.AddAttribute(138, "y2", this.IsHorizontalGradient ? "0%" : "100%");
                    for (int i = 0; i < this.ColorCollection.Count; i++)
                    {
                        builder.OpenElement(139, "stop");
                        // Each stop offset comes from the palette module's percentage for that
                        // colour's position in ColorCollection.
                        builder.AddAttribute(140, "offset", this.HeatMapPaletteModule.GradientPercentage(i, this.ColorCollection) + "%");
                        builder.AddAttribute(141, "stop-color", this.ColorCollection[i].Color);
                        builder.AddAttribute(142, "stop-opacity", "1");
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                    builder.CloseElement();
                    if (this.LegendSettings.Title.Text != string.Empty)
                    {
                        builder.AddContent(143, this.HeatMapLegendModule.RenderLegendTitle(this.LegendRectValues));
                    }

                    builder.OpenComponent<SvgRect>(144);
                    builder.AddAttribute(145, "Id", this.ID + "_Gradient_Legend");
                    builder.AddAttribute(146, "Fill", "url(#" + this.ID + "_lineargradient)");
                    builder.AddAttribute(147, "X", this.LegendRectValues.X);
                    builder.AddAttribute(148, "Y", this.LegendRectValues.Y);
                    // The bar is 10 units thick across the legend and spans its full length along
                    // it.
                    builder.AddAttribute(149, "Width", this.IsHorizontalGradient ? this.LegendRectValues.Width : 10d);
                    builder.AddAttribute(150, "Height", this.IsHorizontalGradient ? 10d : this.LegendRectValues.Height);
                    builder.AddAttribute(151, "Rx", 0d);
                    builder.AddAttribute(152, "Ry", 0d);
                    builder.AddAttribute(153, "StrokeWidth", 0d);
                    builder.CloseComponent();
                    // Labels and the colour-axis grid are drawn only when labels are enabled and
                    // colours exist; a LabelDisplayType of None still keeps the grid.
                    if (this.LegendSettings.ShowLabel && this.ColorCollection.Count > 0)
                    {
                        if (this.LegendSettings.LabelDisplayType != LabelDisplayType.None)
                        {
                            builder.AddContent(154, this.HeatMapLegendModule.RenderLegendLabels(this.LegendRectValues, this.ColorCollection, this.LegendSettings));
                        }

                        builder.AddContent(155, this.HeatMapLegendModule.RenderColorAxisGrid(this.LegendRectValues));
                    }

                    builder.CloseElement();
                    // The pointer sits outside the clipped legend group. Its captured reference
                    // lets HeatMapMouseMove move or hide it without a full re-render.
                    if (this.LegendSettings.ShowGradientPointer && this.LegendSettings.Visible && this.PaletteSettings.Type == PaletteType.Gradient)
                    {
                        builder.OpenComponent<SvgPath>(156);
                        builder.AddAttribute(157, "Id", this.ID + "_Gradient_Pointer");
                        builder.AddAttribute(158, "Opacity", 1d);
                        builder.AddAttribute(159, "Fill", "gray");
                        builder.AddAttribute(160, "StrokeWidth", 0.01);
                        builder.AddAttribute(161, "Stroke", "#A0A0A0");
                        builder.AddAttribute(162, "StrokeDashArray", "0,0");
                        builder.AddAttribute(163, "Direction", this.GradientDirection);
                        builder.AddAttribute(164, "Visibility", this.Visibility);
                        builder.AddComponentReferenceCapture(165, pointerReference => this.GradientPointRef = (SvgPath)pointerReference);
                        builder.CloseComponent();
                    }

                    builder.OpenElement(166, "clipPath");
                    builder.AddAttribute(167, "id", this.ID + "_clipPath");
                    if (this.InitialClipRect != null)
                    {
                        // When a legend title exists, the clip extends upward to include it; with
                        // Y 300, height 20, title height 16 and Padding 10, clipY becomes 274 and
                        // the height 46.
                        double titleHeight = this.MeasureTextSize(this.LegendSettings.Title.Text, this.LegendSettings.Title.TextStyle.Size).Height;
                        double titleWidth = this.MeasureTextSize(this.LegendSettings.Title.Text, this.LegendSettings.Title.TextStyle.Size).Width;
                        double clipY = this.LegendRectValues.Y;
                        double clipHeight = this.LegendRectValues.Height;
                        if (titleHeight > 0 && titleWidth > 0 && this.LegendSettings.Title.Text != string.Empty)
                        {
                            clipY -= titleHeight + this.Padding;
                            clipHeight = clipHeight + this.Padding + titleHeight;
                        }

                        builder.OpenComponent<SvgRect>(168);
                        builder.AddAttribute(169, "X", this.LegendRectValues.X);
                        builder.AddAttribute(170, "Y", clipY);
                        builder.AddAttribute(171, "Width", this.LegendRectValues.Width);
                        builder.AddAttribute(172, "Height", clipHeight);
                        builder.CloseComponent();
                    }

                    builder.CloseElement();
                }
                else if (this.PaletteSettings.Type == PaletteType.Fixed && this.CompleteDataSource != null && this.LegendSettings.Visible)
                {
                    // Fixed palettes use the legend module's own rendering inside the same bounds
                    // calculation.
                    this.LegendRectValues = this.HeatMapLegendModule.LegendHeightAndWidth(this.InitialClipRect);
                    builder.AddContent(173, this.HeatMapLegendModule.RenderFixedTypeLegend(this.LegendRectValues));
                }

                builder.CloseElement();
            }

            // Closes the root div opened at the start, which exists even after destruction.
            builder.CloseElement();
        }
    }
}
