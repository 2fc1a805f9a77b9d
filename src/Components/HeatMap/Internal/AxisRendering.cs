/*
 * Builds the HeatMap's axis visuals as Blazor render fragments that emit SVG: date-time axis
 * labels, one border path per axis label, and the two axis titles. It also prepares the label
 * lists and plot-area geometry those fragments draw from. All shared state lives on the parent
 * SfHeatMap. GetAxisLabels fills XAxislabel, YAxislabel, the axes' Labels arrays and the date-time
 * label intervals, and MeasureAxis shrinks InitialClipRect in place. The fragments read these
 * values only when Blazor invokes them, so they draw whatever the parent holds at render time.
 * Every coordinate is derived from InitialClipRect, Padding and the parent's measured maximum
 * label sizes, and is formatted with the parent's Culture.
 */
#pragma warning disable 1591

namespace Syncfusion.Blazor.HeatMap.Internal
{
    using System.Collections.Generic;
    using System.Collections;
    using System.Linq;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Rendering;
    using Syncfusion.Blazor.HeatMap.Internal;
    using Syncfusion.Blazor.Internal;

    /// <summary>
    /// Represents the axis rendering of the HeatMap.
    /// </summary>
    /// <typeparam name="TValue">Represents the data type of the HeatMap data.</typeparam>
    public class Axis<TValue> : SfBaseComponent
    {
        /// <summary>
        /// The HeatMap whose layout values and label lists every method here reads, and which
        /// GetAxisLabels and MeasureAxis write back into; ComponentDispose sets it to null.
        /// </summary>
        private SfHeatMap<TValue> parent { get; set; }

        /// <summary>
        /// Created by the owning HeatMap, which passes itself so the axis can read and update its
        /// layout state.
        /// </summary>
        internal Axis(SfHeatMap<TValue> sfHeatMap)
        {
            this.parent = sfHeatMap;
        }

        /// <summary>
        /// Emits one SVG text element per entry in the axis's date-time interval list, not one per
        /// label. The label index advances by each interval value, so intervals [2, 3] draw the
        /// labels at index 0 and 2. Element ids use the loop counter rather than the label index,
        /// so they stay consecutive.
        /// </summary>
        internal RenderFragment RenderDateTimeAxis(bool isXAxis, string[] labels, string id, string fillColor)
        {
            return delegate(RenderTreeBuilder treebuilder)
            {
                int labelIndex = 0;
                // Column width is the clip width divided by the label count, e.g. 600 / 12 = 50.
                double width = this.parent.InitialClipRect.Width / labels.Length;
                // Row height is always taken from the Y-axis label count, whichever axis is being
                // drawn.
                double height = this.parent.InitialClipRect.Height / this.parent.YAxislabel.ToArray().Length;
                List<int> labelIntervals = (!isXAxis) ? this.parent.DateTimeYAxisLabelInterval : this.parent.DateTimeXAxisLabelInterval;
                for (int i = 0; i < labelIntervals.Count; i++)
                {
                    int sequence = 0;
                    // X labels sit at the clip top when the X axis is opposed; otherwise they sit
                    // YAxisMaxHeight above AvailableHeight, and also LegendHeight higher when a
                    // horizontal-gradient legend is at the bottom. Y labels sit at the centre of
                    // row labelIndex, shifted down by XAxisMaxHeight when the X axis is opposed.
                    // Example: height 40, clip Y 10, index 2 gives 20 + 10 + 80 = 110.
                    double y = isXAxis ? this.parent.XAxis.OpposedPosition ? this.parent.InitialClipRect.Y :
                        this.parent.IsHorizontalGradient && this.parent.LegendSettings.Position == LegendPosition.Bottom ? this.parent.AvailableHeight - this.parent.YAxisMaxHeight - this.parent.LegendHeight :
                        this.parent.AvailableHeight - this.parent.YAxisMaxHeight : this.parent.XAxis.OpposedPosition ? this.parent.XAxisMaxHeight + ((height / 2) + this.parent.InitialClipRect.Y) + height * labelIndex : (height / 2) + this.parent.InitialClipRect.Y + height * labelIndex;
                    // The measured text width centres the start-anchored X label in its column.
                    // Example: clip X 30, width 50, index 2, text width 20 gives 30 + 100 + 25 -
                    // 10 = 145.
                    double labelSize = isXAxis ? this.parent.MeasureTextSize(this.parent.XAxislabel[labelIndex], this.parent.XAxis.TextStyle.Size).Width : 0;
                    // Y labels are end-anchored, so x is the right edge of the text. That edge is
                    // the clip's right side when the Y axis is opposed, otherwise Padding to the
                    // left of the clip.
                    double x = isXAxis ? this.parent.YAxis.OpposedPosition ? (width / 2) + (width * labelIndex) : (this.parent.InitialClipRect.X + (labelIndex * width)) + ((width / 2) - (labelSize / 2)) : this.parent.YAxis.OpposedPosition ?
                        this.parent.InitialClipRect.Width + this.parent.InitialClipRect.X : this.parent.InitialClipRect.X - this.parent.Padding;
                    string text = isXAxis ? this.parent.XAxislabel[labelIndex] : this.parent.YAxislabel[labelIndex];
                    string xOrY = isXAxis ? "_XAxis_Label" : "_YAxis_Label";
                    treebuilder.OpenElement(sequence++, "text");
                    Dictionary<string, object> datetimeAttributes = new Dictionary<string, object>
                    { { "id", this.parent.ID + xOrY + i.ToString() }, { "font-weight", "normal" }, { "font-style", "normal" }, { "font-size", isXAxis ? this.parent.XAxis.TextStyle.Size : this.parent.YAxis.TextStyle.Size }, { "text-anchor", isXAxis ? "start" : "end" }, { "dominant-baseline", isXAxis ? "auto" : "middle" }, { "font-family", isXAxis ? this.parent.XAxis.TextStyle.FontFamily : this.parent.YAxis.TextStyle.FontFamily }, { "x", string.Format(this.parent.Culture, "{0}", x)}, { "y",string.Format(this.parent.Culture, "{0}",  y) } };
                    treebuilder.AddMultipleAttributes(sequence++, datetimeAttributes);
                    treebuilder.AddContent(sequence++, text);
                    treebuilder.CloseElement();
                    // Skips ahead by this entry's interval, which is why the list's values decide
                    // which labels appear.
                    labelIndex = labelIndex + labelIntervals[i];
               }
            };
        }

        internal void GetAxisLabels(TValue dataSource)
        {
            this.parent.XAxislabel = new List<string>();
            this.parent.YAxislabel = new List<string>();
            var dataSourceValue = (IEnumerable)Syncfusion.Blazor.Internal.SfBaseUtils.ChangeType(dataSource, typeof(IEnumerable));
            if (this.parent.DataSourceSettings.IsJsonData && this.parent.DataSourceSettings.XDataMapping != string.Empty && this.parent.DataSourceSettings.YDataMapping != string.Empty
                && this.parent.DataSourceSettings.AdaptorType == AdaptorType.None && this.parent.YAxis.Labels == null && this.parent.XAxis.Labels == null)
            {
                for (int i = 0; i < dataSourceValue.Cast<object>().ToList().Count; i++)
                {
                    var record = dataSourceValue.Cast<object>().ToList().ElementAt(i);
                    if (record != null)
                    {
                        var xValue = (string)Syncfusion.Blazor.Data.DataUtil.GetObject(this.parent.DataSourceSettings.XDataMapping, record);
                        var yValue = (string)Syncfusion.Blazor.Data.DataUtil.GetObject(this.parent.DataSourceSettings.YDataMapping, record);
                        if (!this.parent.XAxislabel.Contains(xValue))
                        {
                            this.parent.XAxislabel.Add(xValue);
                        }

                        if (!this.parent.YAxislabel.Contains(yValue))
                        {
                            this.parent.YAxislabel.Add(yValue);
                        }
                    }
                }
            }

            // Numeric and DateTime axes, and axes without user labels, get generated labels from
            // the axis cell count and increment. Otherwise the user's Labels are copied into a new
            // list.
            this.parent.XAxislabel = this.parent.XAxis.ValueType == ValueType.Numeric || this.parent.XAxis.Labels == null ||
                this.parent.XAxis.ValueType == ValueType.DateTime ? HeatMapHelper.GetNumericLabels(this.parent.XAxisCellLength, this.parent.XAxis.Increment, this.parent.XAxis) : this.parent.XAxis.Labels.ToList();
            // Intervals are only refreshed for date-time axes; RenderDateTimeAxis reads them to
            // decide which labels to draw.
            if (this.parent.XAxis.ValueType == ValueType.DateTime)
            {
                this.parent.DateTimeXAxisLabelInterval = HeatMapHelper.GetDateTimeAxisInterval();
            }

            // Same choice as the X axis, using the Y axis's cell count, increment and labels.
            this.parent.YAxislabel = this.parent.YAxis.ValueType == ValueType.Numeric || this.parent.YAxis.Labels == null ||
                this.parent.YAxis.ValueType == ValueType.DateTime ? HeatMapHelper.GetNumericLabels(this.parent.YAxisCellLength, this.parent.YAxis.Increment, this.parent.YAxis) : this.parent.YAxis.Labels.ToList();
            if (this.parent.YAxis.ValueType == ValueType.DateTime)
            {
                this.parent.DateTimeYAxisLabelInterval = HeatMapHelper.GetDateTimeAxisInterval();
            }

            // Writes the final lists back onto both axes, so their Labels are non-null from here
            // on, including on any later call to this method.
            this.parent.YAxis.Labels = this.parent.YAxislabel.ToArray();
            this.parent.XAxis.Labels = this.parent.XAxislabel.ToArray();
        }

        /// <summary>
        /// Adjust the height and width for chart rendering based on axis label sizes.
        /// </summary>
        internal void MeasureAxis()
        {
            // Mutates the clip rectangle in place, so each call shrinks it again and it must run
            // once per layout pass.
            this.parent.InitialClipRect.Height -= this.parent.Padding;
            // The plot moves right to make room for the Y labels only when they are on the left.
            // Example: X 0, width 500, Padding 10, YAxisMaxWidth 40 gives X 50 and width 450.
            this.parent.InitialClipRect.X += this.parent.YAxis.OpposedPosition ? 0 : (this.parent.Padding + this.parent.YAxisMaxWidth);
            this.parent.InitialClipRect.Width -= this.parent.YAxisMaxWidth + this.parent.Padding;
        }

        /// <summary>
        /// Wraps one path per label of the chosen axis in a group element. Each path outlines the
        /// label's cell in the axis label band, in the shape named by the axis border type.
        /// </summary>
        internal RenderFragment DrawAxisBorder(bool isXAxis)
        {
            return delegate(RenderTreeBuilder treebuilder)
            {
                int seq = 0;
                // One cell per label, e.g. 450 / 9 = 50 along the X axis, or the clip height
                // divided by the Y label count.
                double cellLength = isXAxis ? this.parent.InitialClipRect.Width / this.parent.XAxislabel.Count : this.parent.InitialClipRect.Height / this.parent.YAxislabel.Count;
                string path = string.Empty;
                double x = this.parent.InitialClipRect.X;
                // For the X axis, y is fixed for all cells: XAxisMaxHeight above the clip when the
                // X axis is opposed, otherwise the clip's bottom edge. For the Y axis it is
                // recomputed for each row.
                double y = isXAxis ? this.parent.XAxis.OpposedPosition ? this.parent.InitialClipRect.Y - this.parent.XAxisMaxHeight : this.parent.InitialClipRect.Y +
                    this.parent.InitialClipRect.Height : 0;
                double xAxisEndX = 0;
                double yAxisEndY = 0;
                List<string> labels = new List<string>();
                // The enum name is matched against the switch cases below. A name with no matching
                // case leaves path empty, so an empty outline is emitted.
                string borderMode = isXAxis ? this.parent.XAxis.Border.Type.ToString() : this.parent.YAxis.Border.Type.ToString();
                labels = isXAxis ? this.parent.XAxislabel : this.parent.YAxislabel;
                treebuilder.OpenElement(seq++, "g");
                Dictionary<string, object> borderAttributes = new Dictionary<string, object>
                    { { "id", this.parent.ID + (isXAxis ? "XAxisLabelBorder" : "YAxisLabelBorder") } };
                treebuilder.AddMultipleAttributes(seq++, borderAttributes);
                for (int j = 0; j < labels.Count; j++)
                {
                    // X cells step across by cellLength. Y cells all share one x: the clip's right
                    // edge when the Y axis is opposed, else its left edge.
                    x = isXAxis ? this.parent.YAxis.OpposedPosition ?
                        this.parent.InitialClipRect.X - (this.parent.YAxisMaxWidth + this.parent.Padding) + (j * cellLength) : this.parent.InitialClipRect.X + (j * cellLength)
                        : this.parent.YAxis.OpposedPosition ? this.parent.InitialClipRect.X + this.parent.InitialClipRect.Width : this.parent.InitialClipRect.X;
                    y = isXAxis ? y : this.parent.InitialClipRect.Y + (j * cellLength);
                    // With labels rotated 45 degrees or more, the X label band's depth comes from
                    // the labels' maximum width instead of their height; a Y cell ends one
                    // cellLength below its top.
                    yAxisEndY = isXAxis ? y + (this.parent.XAxis.LabelRotation >= 45 ? this.parent.XAxisMaxWidth + this.parent.Padding : this.parent.XAxisMaxHeight + this.parent.Padding) : y + cellLength;
                    // An X cell spans one cellLength to the right; a Y cell reaches left across
                    // the label band by YAxisMaxWidth plus Padding.
                    xAxisEndX = isXAxis ? x + cellLength : x - (this.parent.YAxisMaxWidth + this.parent.Padding);
                    // Left edge of this column's X label text; the Brace case opens its gap here.
                    double xAxisLabelOpenPositionX = this.parent.YAxis.OpposedPosition ? (cellLength / 2) + (cellLength * j) : this.parent.InitialClipRect.X + (j * cellLength) + ((cellLength / 2) - (cellLength / 2));
                    // Vertical centre of row j, matching where RenderDateTimeAxis places Y labels;
                    // the Brace case centres its gap here.
                    double yAxisLabelOpenPositionY = this.parent.XAxis.OpposedPosition ? this.parent.XAxisMaxHeight + ((cellLength / 2) + this.parent.InitialClipRect.Y) + cellLength * j : (cellLength / 2) + this.parent.InitialClipRect.Y + cellLength * j;
                    switch (borderMode)
                    {
                        case "Rectangle":
                            // Closed four-sided outline returning to the start point.
                            path = !isXAxis ? "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) : "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture);
                            break;
                        case "WithoutTopBorder":
                            // Three sides. The Y path leaves out the vertical side at x, next to
                            // the plot; the X path leaves out the horizontal side at y.
                            path = !isXAxis ? "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " " : "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " ";
                            break;
                        case "WithoutBottomBorder":
                            // Three sides. The Y path leaves out the far vertical side at
                            // xAxisEndX; the X path leaves out the horizontal side at yAxisEndY.
                            path = !isXAxis ? "M " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " " : "M " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " ";
                            break;
                        case "WithoutTopandBottomBorder":
                            // Two separate subpaths, each started by its own M. The Y path draws
                            // only the horizontal lines at y and yAxisEndY; the X path draws only
                            // the vertical lines at x and xAxisEndX.
                            path = !isXAxis ? "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " M " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " " : "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " M " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " ";
                            break;
                        case "Brace":
                            // Gap in pixels kept clear on each side of the label text.
                            double braceValue = 3;
                            if (isXAxis)
                            {
                                // X cell sides drop to the middle of the label band, plus 5 more
                                // when the X axis is not opposed. The horizontal line there breaks
                                // from 3 before the label start to 3 past its measured width.
                                double yPosition = y + ((yAxisEndY - y) / 2);
                                yAxisEndY = yPosition + (this.parent.XAxis.OpposedPosition ? 0 : 5);
                                double xAxisOpenPositionX = xAxisLabelOpenPositionX - braceValue;
                                double xAxisClosePositionX = xAxisLabelOpenPositionX + this.parent.MeasureTextSize(this.parent.XAxislabel[j], this.parent.XAxis.TextStyle.Size).Width + braceValue;
                                path = "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture)
                                + " L " + xAxisOpenPositionX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " M " + xAxisClosePositionX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " "
                                + yAxisEndY.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " ";
                            }
                            else
                            {
                                // Moves the Y cell's outer edge to the band's midpoint, e.g. x 100
                                // and end 50 give 75. The vertical line there then breaks for half
                                // the label height above and below the row centre.
                                xAxisEndX = x - ((x - xAxisEndX) / 2);
                                double labelHalfHeight = this.parent.MeasureTextSize(this.parent.YAxislabel[j], this.parent.YAxis.TextStyle.Size).Height / 2;
                                double yAxisOpenPositionY = yAxisLabelOpenPositionY - labelHalfHeight;
                                double yAxisClosePositionY = yAxisLabelOpenPositionY + labelHalfHeight;
                                path = "M " + x.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture) + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + y.ToString(this.parent.Culture)
                                    + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisOpenPositionY.ToString(this.parent.Culture) + " M " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisClosePositionY.ToString(this.parent.Culture)
                                    + " L " + xAxisEndX.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture) + " L " + x.ToString(this.parent.Culture) + " " + yAxisEndY.ToString(this.parent.Culture);
                            }

                            break;
                    }

                    treebuilder.OpenElement(seq++, "path");
                    // Path ids carry the label index, so each cell's border can be addressed
                    // separately.
                    Dictionary<string, object> pathAttributes = new Dictionary<string, object>
                    { { "id", this.parent.ID + (isXAxis ? "_XAxis_LabelBorder" : "_YAxis_LabelBorder") + j.ToString() }, { "fill", "transparent" }, { "stroke-width", "normal" }, { "stroke", isXAxis ? this.parent.XAxis.Border.Color : this.parent.YAxis.Border.Color }, { "opacity", 1 }, { "stroke-dasharray", "none" }, { "d", path } };
                    treebuilder.AddMultipleAttributes(seq++, pathAttributes);
                    treebuilder.CloseElement();
                }

                treebuilder.CloseElement();
            };
        }

        /// <summary>
        /// Emits the title text for one axis, positioned outside that axis's label band; the Y
        /// title is rotated.
        /// </summary>
        internal RenderFragment RenderAxisTitle(bool isXAxis)
        {
            return delegate(RenderTreeBuilder treebuilder)
            {
                // The measured title height offsets the title away from the labels by half its
                // size.
                double titleSize = isXAxis ? this.parent.MeasureTextSize(this.parent.XAxis.Title.Text, this.parent.XAxis.Title.TextStyle.Size).Height :
                     this.parent.MeasureTextSize(this.parent.YAxis.Title.Text, this.parent.YAxis.Title.TextStyle.Size).Height;
                // The X title is centred over the plot. The Y title sits beyond the label band: to
                // the right when the Y axis is opposed, else to the left by the band width,
                // Padding and half the title height.
                double x = isXAxis ? this.parent.InitialClipRect.X + this.parent.InitialClipRect.Width / 2.0 : (this.parent.YAxis.OpposedPosition ? this.parent.InitialClipRect.X + this.parent.InitialClipRect.Width + this.parent.YAxisMaxWidth + this.parent.Padding : this.parent.InitialClipRect.X - (this.parent.YAxisMaxWidth + this.parent.Padding + (titleSize / 2)));
                // An opposed X axis with a title puts it above the clip by its height plus
                // Padding. Otherwise it goes below the clip past the label band
                // (rotation-dependent as in the borders), two Paddings and half the title height.
                // The Y position comes from TitlePositionY.
                double y = isXAxis ? this.parent.XAxis.OpposedPosition && this.parent.XAxis.Title.Text != string.Empty ? this.parent.InitialClipRect.Y - (this.parent.MeasureTextSize(this.parent.XAxis.Title.Text, this.parent.XAxis.Title.TextStyle.Size).Height + this.parent.Padding) :
                    this.parent.InitialClipRect.Y + this.parent.InitialClipRect.Height + (this.parent.XAxis.LabelRotation >= 45 ? this.parent.XAxisMaxWidth : this.parent.XAxisMaxHeight) + (this.parent.Padding * 2) + (titleSize / 2) : TitlePositionY();
                int seq = 0;
                // An opposed Y title reads top to bottom (90), otherwise bottom to top (-90). The
                // rotation pivots on the title's own anchor point, so x and y keep their meaning.
                int rotationAngle = this.parent.YAxis.OpposedPosition ? 90 : -90;
                treebuilder.OpenElement(seq++, "text");
                Dictionary<string, object> dictionaryAttributes = new Dictionary<string, object>
                { { "id", this.parent.ID + (isXAxis ? "_XAxisTitle" : "_YAxisTitle") }, { "font-weight", isXAxis ? this.parent.XAxis.Title.TextStyle.FontWeight : this.parent.YAxis.Title.TextStyle.FontWeight }, { "font-style", isXAxis ? this.parent.XAxis.Title.TextStyle.FontStyle : this.parent.YAxis.Title.TextStyle.FontStyle }, { "font-size", isXAxis ? this.parent.XAxis.Title.TextStyle.Size : this.parent.YAxis.Title.TextStyle.Size }, { "text-anchor", "middle" }, { "dominant-baseline", isXAxis || this.parent.YAxis.OpposedPosition ? "auto" : "middle" }, { "font-family", isXAxis ? this.parent.XAxis.Title.TextStyle.FontFamily : this.parent.YAxis.Title.TextStyle.FontFamily }, { "x",
                string.Format(this.parent.Culture, "{0}", x) }, { "y",
                string.Format(this.parent.Culture, "{0}", y) }, { "transform",
                isXAxis ? string.Empty : "rotate(" + rotationAngle + ", " + x.ToString(this.parent.Culture) + "," + y.ToString(this.parent.Culture) + ")" } };
                treebuilder.AddMultipleAttributes(seq++, dictionaryAttributes);
                treebuilder.AddContent(seq++, isXAxis ? this.parent.XAxis.Title.Text : this.parent.YAxis.Title.Text);
                treebuilder.CloseElement();
            };
        }

        /// <summary>
        /// Used to get the title position y.
        /// </summary>
        /// <returns>Returns the title position y.</returns>
        internal double TitlePositionY()
        {
            // Center gives the vertical middle of the clip, e.g. Y 20 and height 400 give 220.
            // Near gives the clip height alone, 400, without the Y offset. Any other alignment
            // gives 0.
            double y = 0;
            if (this.parent.YAxis.Title.TextStyle.TextAlignment == Alignment.Center)
            {
                y = this.parent.InitialClipRect.Y + (this.parent.InitialClipRect.Height / 2);
            }
            else if (this.parent.YAxis.Title.TextStyle.TextAlignment == Alignment.Near)
            {
                y = this.parent.InitialClipRect.Height;
            }
            else
            {
                y = 0;
            }

            return y;
        }

        /// <summary>
        /// Releases the reference to the HeatMap so this axis no longer holds it.
        /// </summary>
        internal override void ComponentDispose()
        {
            this.parent = null;
        }
    }
}
#pragma warning restore 1591
