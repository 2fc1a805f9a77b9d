/*
 * Gathers the fixed strings, numbers and regular expressions shared across the HeatMap code:
 * element id suffixes, CSS class and style text, setting keys, SVG text alignment values and the
 * names of JavaScript functions called through interop. Every member is internal, so only code in
 * the same assembly can read them.
 */
using System.Text.RegularExpressions;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// A Static class for maintaining Heatmap Constant values.
    /// </summary>
    public static class HeatMapConstant
    {
        /// <summary>
        /// Specifies the event web method on cell default.
        /// </summary>
        internal const string CELLSELECTED = "CellSelected";
        internal const string CELLCLICKED = "CellClicked";
        internal const string TOP = "top";
        internal const string LEFT = "left";
        internal const string SVG = "_svg";
        internal const string CLASS = "class";
        internal const string HEATMAP = "heatmap";
        internal const string BORDER = "_HeatmapBorder";
        internal const string TITLE = "_HeatmapTitle";
        internal const string XAXIS = "xAxis";
        internal const string YAXIS = "yAxis";
        internal const string TITLESETTINGS = "titleSettings";
        internal const string MARGIN = "margin";
        internal const string CELLSETTINGS = "cellSettings";
        internal const string PALETTESETTINGS = "paletteSettings";
        internal const string LEGENDSETTINGS = "legendSettings";
        internal const string TOOLTIPSETTINGS = "tooltipSettings";
        internal const string DATASOURCESETTINGS = "dataSourceSettings";
        internal const string BUBBLEDATAMAPPING = "bubbleDataMapping";
        /// <summary>
        /// Four CSS class names in one space-separated value, so an element given this string
        /// carries all four classes.
        /// </summary>
        internal const string HEATMAPCLASS = "e-control e-heatmap e-lib e-touch";
        internal const string SPACE = " ";
        internal const string SECONDARYELEMENT = "_Secondary_Element";
        /// <summary>
        /// Each JS_ constant names a JavaScript function by its dotted path, so a call with this
        /// name looks up sfBlazor, then HeatMap, then the function.
        /// </summary>
        internal const string JS_PROPERTY_CHANGED = "sfBlazor.HeatMap.propertyChanged";
        internal const string JS_RENDER_TOOLTIP = "sfBlazor.HeatMap.renderTooltip";
        internal const string JS_RESIZE_EVENT = "sfBlazor.HeatMap.resizeEvent";
        internal const string JS_INITIALIZE = "sfBlazor.HeatMap.initialize";
        internal const string JS_DESTROY = "sfBlazor.HeatMap.destroy";
        internal const string XAXISLABEL = "_XAxis_Label";
        internal const string YAXISGROUP = "YAxisGroup";
        internal const string YAXISLABEL = "_YAxis_Label";
        internal const string CONTAINERRECTGROUP = "_Container_RectGroup";
        internal const string HEATMAPRECT = "_HeatMapRect_";
        internal const string AXISCOLLECTION = "AxisCollection";
        internal const string XAXISGROUP = "XAxisGroup";
        internal const string CONTAINERTEXTGROUP = "_Container_TextGroup";
        internal const string HEATMAPRECTLABELS = "_HeatMapRectLabels_";
        internal const string HEATMAPLEGEND = " _Heatmap_Legend";
        internal const string LINEARGRADIENT = "_lineargradient";
        internal const string GRADIENTLEGEND= "_Gradient_Legend";
        internal const string HEATMAPLEGENDLABEL = "_Heatmap_LegendLabel";
        internal const string CLIPPATH = "_clipPath";
        internal const string LEGENDBOUND = "_LegendBound";
        internal const string JS_LabelInterSect = "sfBlazor.HeatMap.labelInterSect";
        internal const string SVGTOOLTIP = "ejSVGTooltip";
        /// <summary>
        /// pointer-events none lets clicks and hovers pass through to whatever lies beneath, while
        /// absolute positioning and z-index 1 lift the element above unpositioned siblings.
        /// </summary>
        internal const string TOOLTIPSTYLE = "pointer-events:none; position:absolute;z-index: 1";
        internal const int TOPPADDING = 6;
        internal const int DEFAULTPADDING = 10;
        /// <summary>
        /// user-select none blocks text selection, and position relative makes the element the
        /// containing block for any absolutely positioned descendants.
        /// </summary>
        internal const string DEFAULTSTYLE = "user-select: none; position: relative; display: block;";
        internal const string EVENT = "event";
        /// <summary>
        /// "middle" and "start" are SVG text-anchor values and "hanging" is a dominant-baseline
        /// value.
        /// </summary>
        internal const string MIDDLE = "middle";
        internal const string HANGING = "hanging";
        internal const string START = "start";
        internal const string FORMAT = "{value}";
        internal const string VISIBLE = "visible";
        internal const string HIDDEN = "hidden";
        /// <summary>
        /// REGSUB finds digits fenced by tildes, such as "~2~" in "H~2~O", and REGSUP finds digits
        /// fenced by carets, such as "^3^" in "m^3^"; both need at least one digit, so "~~" does
        /// not match.
        /// </summary>
        internal static Regex REGSUB = new Regex("~\\d+~");
        internal static Regex REGSUP = new Regex("\\^\\d+\\^");
        /// <summary>
        /// Matches runs of characters other than digits and dots; replacing the matches with an
        /// empty string turns "12.5px" into "12.5", though "1.2.3" keeps both dots.
        /// </summary>
        internal static Regex REGNUM = new Regex("[^0-9\\.]+");
        internal const string SUBPATTERN = "~\\d+~";
        internal const string SUPPATTERN = "\\^\\d+\\^";
        internal const string NUMPATTERN = "[^0-9\\.]+";
        internal const string JS_FADE = "sfBlazor.HeatMap.fadeOut";
        internal const string JS_PRINT = "sfExport.print";
        internal const string TOGGLECOLOR = "#D3D3D3";
    }
}
