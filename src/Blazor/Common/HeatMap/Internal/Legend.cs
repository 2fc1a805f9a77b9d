/*
 * Works out where a heatmap's legend sits and builds its SVG as Blazor render fragments. It
 * handles two kinds of legend: a gradient bar with value labels and tick lines, and fixed-palette
 * swatches drawn either as a text list or as equal smart blocks. It also builds the legend title,
 * the pointer path for a cell value and the cell color after legend toggling. LegendHeightAndWidth
 * turns settings and the plot rect into the legend rectangle that the render methods receive.
 * RenderLegendLabels stores legendMin and legendMax, which GetGradientDirection reads, and
 * publishes parent.SegmentCollections, which RenderColorAxisGrid reads. So the label fragment must
 * run before those two for them to see current values. The fixed legend refills the parent's
 * LegendXCollections, LegendYCollections and LegendTextRange on every render.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.HeatMap.Internal
{
    /// <summary>
    /// `Legend` module is used to render legend for Heatmap.
    /// </summary>
    public class Legend<TValue> : SfBaseComponent
    {
        /// <summary>
        /// holds the sfHeatMap<TValue> instance
        /// </summary>
        private SfHeatMap<TValue> parent { get; set; }

        /// <summary>
        /// Module declaration
        /// </summary>
        /// <param name="sfHeatMap">heatmap instance</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Legend(SfHeatMap<TValue> sfHeatMap)
        {
            // Every other member reads settings, measurements and shared collections through this
            // reference, so it must stay set until ComponentDispose clears it.
            this.parent = sfHeatMap;
        }

        /// <summary>
        /// holds the minimum value
        /// </summary>
        private double legendMin { get; set; }

        /// <summary>
        /// holds the maximum value
        /// </summary>
        private double legendMax { get; set; }

        /// <summary>
        /// Used to cal legend labels
        /// </summary>
        internal void GetLegendLabels()
        {
            // Labels are collected only when the legend is both visible and set to show labels;
            // otherwise LabelCollections is left exactly as it was.
            if (this.parent.LegendSettings.ShowLabel && this.parent.LegendSettings.Visible)
            {
                for (int i = 0; i < this.parent.ColorCollection.Count; i++)
                {
                    // The membership test uses the value's plain ToString form, while the entry
                    // added is the value rounded to two decimals; for example 12.346 is looked up
                    // as "12.346" and stored as "12.35".
                    if (!this.parent.LabelCollections.Contains(this.parent.ColorCollection[i].Value.ToString()))
                    {
                        this.parent.LabelCollections.Add(Math.Round(Convert.ToDecimal(this.parent.ColorCollection[i].Value), 2).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Method to cal legend height and width
        /// </summary>
        /// <param name="rectValues"> rect values</param>
        /// <returns>rectangle</returns>
        internal Rect LegendHeightAndWidth(Rect rectValues)
        {
            // Starts as an all-zero rectangle; each orientation branch below fills in X, Y, Width
            // and Height.
            Rect legendRect = new Rect();
            // Width and Height settings are pixel strings parsed by PixelToNumber; an empty string
            // yields 0, which later means "fall back to the size of rectValues".
            double legendWidth = (this.parent.LegendSettings.Width != string.Empty) ? HeatMapHelper.PixelToNumber(this.parent.LegendSettings.Width) : 0;
            double legendHeight = (this.parent.LegendSettings.Height != string.Empty) ? HeatMapHelper.PixelToNumber(this.parent.LegendSettings.Height) : 0;
            // For a fixed palette that is not a smart legend, any configured height is replaced by
            // one slot of Padding*2 per color; for example 5 colors with Padding 10 give a height
            // of 100.
            legendHeight = (this.parent.PaletteSettings.Type != PaletteType.Fixed || this.parent.LegendSettings.EnableSmartLegend) ? legendHeight : Convert.ToDouble(this.parent?.ColorCollection.Count * (this.parent.Padding * 2));
            // A horizontal fixed list is as wide as its items: each color takes Padding*2+6 for
            // its swatch and gap, plus the measured width of its value text.
            if (this.parent.PaletteSettings.Type == PaletteType.Fixed && !this.parent.LegendSettings.EnableSmartLegend && this.parent.IsHorizontalGradient)
            {
                double totalStringWidth = 0;
                for (int i = 0; i < this.parent.ColorCollection.Count; i++)
                {
                    totalStringWidth += this.parent.MeasureTextSize(this.parent.ColorCollection[i].Value.ToString(), this.parent.LegendSettings.TextStyle.Size).Width;
                }

                // Example: 3 colors, Padding 10 and value texts totalling 60 wide give 3*(20+6)+60
                // = 138.
                legendWidth = (this.parent.ColorCollection.Count * ((this.parent.Padding * 2) + 6)) + totalStringWidth;
            }

            // A non-positive computed size falls back to the full available rect, so an unset size
            // makes the legend fill the space beside or below the plot.
            double width = (legendWidth > 0) ? legendWidth : rectValues.Width;
            double height = (legendHeight > 0) ? legendHeight : rectValues.Height;
            // A vertical legend (not a horizontal gradient) sits to the left or right of the plot;
            // the else branch places a horizontal legend above or below it.
            if (!this.parent.IsHorizontalGradient)
            {
                // Height is clamped to the available height so that the Far and centered offsets
                // below never go negative.
                height = (height > rectValues.Height) ? rectValues.Height : height;
                // Right places the legend just past the plot's right edge plus Padding; any other
                // position puts it at x = Padding on the left.
                legendRect.X = this.parent.LegendSettings.Position == LegendPosition.Right ? rectValues.Width + rectValues.X + this.parent.Padding : this.parent.Padding;
                // Near aligns to the rect top, Far to its bottom, anything else centers with an
                // extra Padding; for Y 50, height 300, legend 100 and Padding 10 this gives 50,
                // 250 or 50+10+150-50 = 160.
                legendRect.Y = this.parent.LegendSettings.Alignment == Alignment.Near ? rectValues.Y : ((this.parent.LegendSettings.Alignment == Alignment.Far) ? rectValues.Y + (rectValues.Height - height) : rectValues.Y + this.parent.Padding + ((rectValues.Height / 2) - (height / 2)));
                // Width always comes from the parent's LegendWidth, not from the computed width,
                // which only feeds alignment.
                legendRect.Width = Convert.ToDouble(this.parent.LegendWidth);
                // With no explicit height, the legend spans the rect height less the x-axis label
                // band and Padding; a zero-height rect stays at 0 rather than going negative.
                legendRect.Height = (legendHeight > 0) ? legendHeight : ((rectValues.Height != 0) ? rectValues.Height - this.parent.XAxisMaxHeight - this.parent.Padding : rectValues.Height);
                // The vertical legend reserves a title row only when the measured title is wider
                // than the legend itself.
                if (this.parent.LegendSettings.Title.Text != string.Empty && this.parent.MeasureTextSize(this.parent.LegendSettings.Title.Text, this.parent.LegendSettings.Title.TextStyle.Size).Width > this.parent.LegendWidth)
                {
                    double textHeight = this.parent.MeasureTextSize(this.parent.LegendSettings.Title.Text, this.parent.LegendSettings.Title.TextStyle.Size).Height;
                    // Example: a title 14 high with Padding 10 shrinks the legend by 24 and moves
                    // its top down by the same 24, so the bottom edge stays in place.
                    legendRect.Height = legendRect.Height - (textHeight + this.parent.Padding);
                    legendRect.Y = legendRect.Y + (textHeight + this.parent.Padding);
                }

                // With an opposed x-axis its labels sit above the plot, so the legend is pushed
                // down by the label band.
                if (this.parent.XAxis.OpposedPosition)
                {
                    // At a rotation of 45 degrees or more the labels stand upright, so their
                    // measured maximum width is the vertical extent to clear.
                    legendRect.Y = legendRect.Y + ((this.parent.XAxis.LabelRotation >= 45) ? this.parent.XAxisMaxWidth : this.parent.XAxisMaxHeight);
                }
            }
            else
            {
                // Width is clamped to the available width, so the Far and centered offsets stay
                // within the rect.
                width = (width > rectValues.Width) ? rectValues.Width : width;
                // Near starts at the left plus Padding, Far ends at the right, otherwise centered;
                // for X 40, width 500, legend 200 and Padding 10 this gives 50, 350 or 200.
                legendRect.X = this.parent.LegendSettings.Alignment == Alignment.Near ? rectValues.X + this.parent.Padding : this.parent.LegendSettings.Alignment == Alignment.Far ? rectValues.X + this.parent.Padding + (rectValues.Width - width) : rectValues.X + this.parent.Padding + ((rectValues.Width / 2) - (width / 2));
                // Top places the legend under the chart title; otherwise it goes below the clip
                // rect and the x-axis label band plus two Paddings.
                legendRect.Y = (this.parent.LegendSettings.Position == LegendPosition.Top) ? this.parent.TitleHeight + (this.parent.Padding + 6) : this.parent.InitialClipRect.Height + this.parent.InitialClipRect.Y + ((this.parent.XAxis.LabelRotation >= 45) ? this.parent.XAxisMaxWidth : this.parent.XAxisMaxHeight) + (this.parent.Padding * 2);

                //// default legend width as maximum for horizontal alignment
                legendRect.Width = (legendWidth > 0) ? legendWidth : this.parent.InitialClipRect.Width - (this.parent.Padding * 2);
                // Height comes from the parent's LegendHeight, not from the computed height.
                legendRect.Height = this.parent.LegendHeight;
                // Unlike the vertical branch, any non-empty title reserves a row here, whatever
                // its width.
                if (this.parent.LegendSettings.Title.Text != string.Empty)
                {
                    double textHeight = this.parent.MeasureTextSize(this.parent.LegendSettings.Title.Text, this.parent.LegendSettings.Title.TextStyle.Size).Height;
                    legendRect.Height = legendRect.Height - (textHeight + this.parent.Padding);
                    legendRect.Y = legendRect.Y + (textHeight + this.parent.Padding);
                }

                // A bottom legend also clears the x-axis title by that title's measured height; a
                // top legend is not shifted.
                legendRect.Y = (this.parent.LegendSettings.Position == LegendPosition.Bottom && this.parent.XAxis.Title.Text != string.Empty) ? legendRect.Y + this.parent.MeasureTextSize(this.parent.XAxis.Title.Text, this.parent.XAxis.Title.TextStyle.Size).Height : legendRect.Y;
            }

            return legendRect;
        }

        /// <summary>
        /// Method to render legend labels
        /// </summary>
        /// <param name="legendRect">Return legend rect values</param>
        /// <param name="colorCollection">Return colorcollections</param>
        /// <param name="legendSetting">Return heatmaplegendsettings values</param>
        /// <returns>Rendering fragment</returns>
        internal RenderFragment RenderLegendLabels(Rect legendRect, List<HeatMapPalette> colorCollection, HeatMapLegendSettings legendSetting)
        {
            // The returned delegate runs only when Blazor renders it, so legendMin, legendMax and
            // SegmentCollections change at render time, not when this method is called.
            return builder =>
            {
                // count goes up on every builder call, so each loop pass gets its own sequence
                // numbers.
                int count = 1;
                double cx = 0d;
                double cy = 0d;
                double dataSourceMinValue = this.parent.DataSourceMinValue;
                double dataSourceMaxValue = this.parent.DataSourceMaxValue;
                double originalWidth = 0;
                string direction = string.Empty;
                string anchor = string.Empty;
                double labelWidth = 0;
                // legendMin is the lower of the data minimum and the first palette value, and
                // legendMax the higher of the data maximum and the last; colorCollection must be
                // non-empty, and its first and last entries bound the scale.
                this.legendMin = (dataSourceMinValue < colorCollection[0].Value) ? this.parent.DataSourceMinValue : Convert.ToDouble(colorCollection[0].Value);
                this.legendMax = (dataSourceMaxValue > colorCollection[colorCollection.Count - 1].Value) ? this.parent.DataSourceMaxValue : Convert.ToDouble(colorCollection[colorCollection.Count - 1].Value);
                List<double> segCollections = new List<double>();
                List<string> datalabels = new List<string>();
                // Reset here; the list filled below is published only after the loop, at the end
                // of the fragment.
                this.parent.SegmentCollections = new List<double>();
                builder.OpenElement(count++, "g");
                Dictionary<string, object> labelAttr = new Dictionary<string, object>()
                {
                    { "id", this.parent.ID + "_Heatmap_LegendLabel"},
                };

                builder.AddMultipleAttributes(count++, labelAttr);
                for (int i = 0; i < colorCollection.Count; i++)
                {
                    // Sets dominant-baseline: always hanging when horizontal; when vertical the
                    // first label hangs below its tick, the last uses start and the rest are
                    // middle.
                    anchor = this.parent.IsHorizontalGradient ? "hanging" : (i == 0) ? "hanging" : (i == colorCollection.Count - 1) ? "start" : "middle";
                    // Sets text-anchor: horizontal labels start at the first tick and are centered
                    // elsewhere, with the last one changed to end further down; vertical labels
                    // always start at their x.
                    direction = this.parent.IsHorizontalGradient ? (i == 0) ? "start" : "middle" : "start";
                    // Position along the scale as a percentage from 0 to 100; for min 0, max 200
                    // and value 50 this is 25. A zero-width range puts every label at 0 rather
                    // than dividing by zero.
                    labelWidth = this.legendMax == this.legendMin ? 0 : ((Convert.ToDouble(colorCollection[i].Value) - this.legendMin) / (this.legendMax - this.legendMin)) * 100;
                    originalWidth = legendRect.Height / 100;
                    if (this.parent.IsHorizontalGradient)
                    {
                        // Percent becomes pixels through length/100; for a width of 400, 25% lands
                        // at X+100.
                        originalWidth = legendRect.Width / 100;
                        cx = legendRect.X + (originalWidth * labelWidth);
                        // Horizontal labels sit below the bar at Padding+6; the vertical branch
                        // uses the same offset to the right of the bar.
                        cy = legendRect.Y + this.parent.Padding + 6;
                        // Each label's position along the bar is recorded, one per color and in
                        // order, for the tick lines.
                        segCollections.Add(cx);
                    }
                    else
                    {
                        cx = legendRect.X + this.parent.Padding + 6;
                        cy = legendRect.Y + (originalWidth * labelWidth);
                        segCollections.Add(cy);
                    }

                    // An explicit Label wins; otherwise the value is rounded to two decimals,
                    // printed in the parent's culture and passed through the LabelFormat template.
                    string addText = colorCollection[i].Label == string.Empty ? this.FormatValue(Math.Round(Convert.ToDecimal(colorCollection[i].Value), 2).ToString(this.parent.Culture), legendSetting.LabelFormat) : colorCollection[i].Label;
                    // datalabels gains every label, including those that Edge display does not
                    // draw.
                    datalabels.Add(addText);
                    direction = this.parent.IsHorizontalGradient && (i == colorCollection.Count - 1) ? "end" : direction;
                    // Edge display draws only the first and last labels; any other display type
                    // draws every one.
                    if (legendSetting.LabelDisplayType != LabelDisplayType.Edge || i == 0 || i == colorCollection.Count - 1)
                    {
                        builder.OpenElement(count++, "text");
                        Dictionary<string, object> textAttr = new Dictionary<string, object>()
                        {
                           { "id", this.parent.ID + "_Legend_Label" + i.ToString() },
                           { "font-size", legendSetting.TextStyle.Size },
                           { "font-style", legendSetting.TextStyle.FontStyle },
                           { "font-family", legendSetting.TextStyle.FontFamily },
                           { "x", string.Format(this.parent.Culture, "{0}", cx) },
                           { "y", string.Format(this.parent.Culture, "{0}", cy) },
                           { "fill", (legendSetting.TextStyle.Color == string.Empty) ? this.parent.HeatmapThemeStyle.LegendLabel : legendSetting.TextStyle.Color },
                           { "text-anchor", direction },
                           { "dominant-baseline", anchor },
                        };

                        builder.AddMultipleAttributes(count++, textAttr);
                        builder.AddContent(count++, addText);
                        builder.CloseElement();
                    }
                }

                builder.CloseElement();
                // Published after the group closes; RenderColorAxisGrid reads this list, so it
                // draws nothing until this fragment has run.
                this.parent.SegmentCollections = segCollections;
            };
        }

        /// <summary>
        /// Method to render color axis grid
        /// </summary>
        /// <param name="legendRect">Return rect values</param>
        /// <returns>Returns rendering fragment</returns>
        internal RenderFragment RenderColorAxisGrid(Rect legendRect)
        {
            // Draws one short tick line for each position recorded in SegmentCollections, inside a
            // group of its own.
            return builder =>
            {
                int count = 0;
                double x1 = 0;
                double y1 = 0;
                double x2 = 0;
                double y2 = 0;
                builder.OpenElement(count++, "g");
                Dictionary<string, object> labelAttr = new Dictionary<string, object>()
                {
                    { "id", this.parent.ID + "_ColorAxis_Grid" },
                };

                builder.AddMultipleAttributes(count++, labelAttr);
                // An empty SegmentCollections makes this loop draw nothing, so only the empty
                // group is emitted.
                for (int i = 0; i < this.parent.SegmentCollections.Count; i++)
                {
                    // Vertical legends get a horizontal tick from X to X+Padding at the label's y;
                    // horizontal legends get a vertical tick from Y to Y+Padding at the label's x.
                    if (!this.parent.IsHorizontalGradient)
                    {
                        x1 = legendRect.X;
                        y2 = y1 = this.parent.SegmentCollections[i];
                        x2 = legendRect.X + this.parent.Padding;
                    }
                    else
                    {
                        x2 = x1 = this.parent.SegmentCollections[i];
                        y1 = legendRect.Y;
                        y2 = legendRect.Y + this.parent.Padding;
                    }

                    builder.OpenElement(count++, "line");
                    Dictionary<string, object> pathAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "_ColorAxis_Grid" + i.ToString() },
                        { "x1", string.Format(this.parent.Culture, "{0}", x1) },
                        { "y1", string.Format(this.parent.Culture, "{0}", y1) },
                        { "fill", null },
                        { "stroke", "#EEEEEE" },
                        { "stroke-width", 1 },
                        { "x2", string.Format(this.parent.Culture, "{0}", x2) },
                        { "y2", string.Format(this.parent.Culture, "{0}", y2) },
                    };

                    builder.AddMultipleAttributes(count++, pathAttr);
                    builder.CloseElement();
                }

                builder.CloseElement();
            };
        }

        /// <summary>
        /// Method to format legend label.
        /// </summary>
        /// <param name="labelValue">Return label value</param>
        /// <param name="format">Return formatted string</param>
        /// <returns>Returns string</returns>
        internal string FormatValue(string labelValue, string format)
        {
            // A format without the {value} placeholder is ignored and the label returned as is;
            // "{value}%" with "12.5" gives "12.5%". format must not be null.
            if (!format.Contains("{value}"))
            {
                return labelValue;
            }
            else
            {
                // Every {value} in the format is replaced, so a template may repeat the value.
                return format.Replace("{value}", labelValue);
            }
        }

        /// <summary>
        /// Method to get gradient direction.
        /// </summary>
        /// <param name="cellValue">Return cell value</param>
        /// <param name="rect">Return rectangle values</param>
        /// <returns>Returns string</returns>
        internal string GetGradientDirection(double cellValue, Rect rect)
        {
            // Builds a closed triangular SVG path that marks cellValue on the gradient bar; it
            // uses the legendMin and legendMax set by the last RenderLegendLabels run.
            double startX = 0;
            double startY = 0;
            double pathX1 = 0;
            double pathY1 = 0;
            double pathX2 = 0;
            double pathY2 = 0;
            double width;
            if (!this.parent.IsHorizontalGradient)
            {
                // Offset is the value's share of the range applied to the bar height; for height
                // 300, min 0, max 100 and value 40 it is 120. The /100 and *100 cancel, and an
                // empty range gives 0.
                width = this.legendMax == this.legendMin ? 0 : (rect.Height / 100) * ((cellValue - this.legendMin) / (this.legendMax - this.legendMin)) * 100;
                // Vertical: the apex is at (X-1, Y+offset), and the other two corners lie on x =
                // X-8, 5 units above and below it.
                startX = rect.X - 1;
                startY = rect.Y + width;
                pathX1 = pathX2 = rect.X - 8;
                pathY1 = rect.Y - 5 + width;
                pathY2 = rect.Y + 5 + width;
            }
            else
            {
                // Same offset as above, along the bar width.
                width = this.legendMax == this.legendMin ? 0 : (rect.Width / 100) * ((cellValue - this.legendMin) / (this.legendMax - this.legendMin)) * 100;
                // Horizontal: the apex is at (X+offset, Y+Padding), and the base lies 8 units
                // lower, 5 units either side in x.
                startX = rect.X + width;
                startY = rect.Y + this.parent.Padding;
                pathX1 = rect.X - 5 + width;
                pathY1 = pathY2 = rect.Y + this.parent.Padding + 8;
                pathX2 = rect.X + 5 + width;
            }

            // Emits "M x y L x y L x y Z", each number printed in the parent's culture, so the
            // triangle closes back on its apex.
            return "M " + string.Format(this.parent.Culture, "{0}", startX) + " " + string.Format(this.parent.Culture, "{0}", startY) + " L " + string.Format(this.parent.Culture, "{0}", pathX1) + " " + string.Format(this.parent.Culture, "{0}", pathY1) + " L " + string.Format(this.parent.Culture, "{0}", pathX2) + " " + string.Format(this.parent.Culture, "{0}", pathY2) + " Z";
        }

        /// <summary>
        /// Method to set toggle color for legend.
        /// </summary>
        /// <param name="cellValue">Return cell value</param>
        /// <param name="color">Return color value</param>
        /// <returns>Returns string</returns>
        internal string SetToggleColor(double? cellValue, string color)
        {
            // Returns color unchanged unless the toggle range that holds cellValue is hidden, in
            // which case "#ffffff" is returned.
            int j = 0;
            string toggleColor = color;
            double? minvalue = 0;
            double? maxvalue = 0;
            // A null ToggleCollections makes the loop condition false, so color comes back
            // unchanged. A null cellValue fails every lifted comparison and has the same effect.
            for (int i = 0; i < this.parent.ToggleCollections?.Count; i++)
            {
                // j runs one step ahead of i except on the last item, where it equals i; three
                // toggles give the pairs (0,1), (1,2) and (2,2).
                j = i < this.parent.ToggleCollections.Count - 1 ? j + 1 : i;
                minvalue = this.parent.ToggleCollections[i].Value;
                maxvalue = this.parent.ToggleCollections[j].Value;

                // Half-open range [value i, value j); with thresholds 0, 50 and 100, a value of 70
                // matches i = 1 and uses item 1's Visible flag.
                if (cellValue >= minvalue && cellValue < maxvalue)
                {
                    toggleColor = this.parent.ToggleCollections[i].Visible ? toggleColor : "#ffffff";
                    break;
                }
                else if (cellValue <= minvalue && i == 0)
                {
                    toggleColor = this.parent.ToggleCollections[0].Visible ? toggleColor : "#ffffff";
                    break;
                }
                else if (cellValue >= this.parent.ToggleCollections[this.parent.ToggleCollections.Count - 1].Value && i == this.parent.ToggleCollections.Count - 1)
                {
                    toggleColor = this.parent.ToggleCollections[i].Visible ? toggleColor : "#ffffff";
                }
            }

            return toggleColor;
        }

        /// <summary>
        /// Method to render fixed type legend.
        /// </summary>
        /// <param name="legendRect">Return legend rect values</param>
        /// <returns>Returns rendering fragment</returns>
        internal RenderFragment RenderFixedTypeLegend(Rect legendRect)
        {
            // Draws a fixed-palette legend either as a list of swatches with text or, with the
            // smart legend enabled, as equal blocks filling the legend rect.
            return builder =>
            {
                int count = 0;
                double x = 0;
                double y = 0;
                double xPos = 0;
                double yPos = 0;
                double padding = 0;
                string anchor = string.Empty;
                string direction = string.Empty;
                x = legendRect.X;
                y = legendRect.Y;
                anchor = "middle";
                direction = "start";
                // The shared position and text collections are cleared so they describe only this
                // render; both branches refill them one entry per color, in order.
                this.parent.LegendTextRange.Clear();
                this.parent.LegendXCollections.Clear();
                this.parent.LegendYCollections.Clear();
                // List layout: a bounds rect, a gradient-scale group, then a translate group
                // holding a swatch and a text for each color.
                if (!this.parent.LegendSettings.EnableSmartLegend)
                {
                    builder.OpenElement(count++, "g");
                    Dictionary<string, object> labelGroupAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + " _Heatmap_Legend" },
                        { "style", "clip-path:url(#" + this.parent.ID + "_clipPath" },
                    };

                    builder.AddMultipleAttributes(count++, labelGroupAttr);
                    builder.OpenElement(count++, "rect");
                    Dictionary<string, object> legendBoundsAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "_LegendBound" },
                        { "opacity", 1 },
                        { "x", x },
                        { "y", y },
                        { "rx", 0 },
                        { "ry", 0 },
                        { "fill", "none" },
                        { "stroke-width", 0 },
                        { "width", legendRect.Width },
                        { "height", legendRect.Height },
                    };

                    builder.AddMultipleAttributes(count++, legendBoundsAttr);
                    builder.CloseElement();
                    builder.OpenElement(count++, "g");
                    Dictionary<string, object> gradientScaleGroupAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "Heatmap_GradientScale" },
                    };

                    builder.AddMultipleAttributes(count++, gradientScaleGroupAttr);
                    builder.OpenElement(count++, "rect");
                    Dictionary<string, object> gradientBoundsAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "_Gradient_Scale" },
                        { "opacity", 1 },
                        { "x", x },
                        { "y", y },
                        { "rx", 0 },
                        { "ry", 0 },
                        { "fill", "none" },
                        { "stroke-width", 0 },
                    };

                    builder.AddMultipleAttributes(count++, gradientBoundsAttr);
                    builder.CloseElement();
                    builder.OpenElement(count++, "g");
                    Dictionary<string, object> translateValuesAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "_translate" },
                    };

                    builder.AddMultipleAttributes(count++, translateValuesAttr);
                    xPos = x;
                    for (int i = 0; i < this.parent.ColorCollection.Count; i++)
                    {
                        // Horizontally, padding still holds the previous item's width when xPos
                        // advances, so the first item starts at x; with Padding 10 and a first
                        // text 30 wide, the second starts at x+56.
                        if (this.parent.IsHorizontalGradient)
                        {
                            xPos += padding;
                            yPos = y;
                            padding = this.parent.MeasureTextSize(this.parent.ColorCollection[i].Label == string.Empty ? this.parent.ColorCollection[i].Value.ToString() : this.parent.ColorCollection[i].Label, this.parent.LegendSettings.TextStyle.Size).Width + (this.parent.Padding * 2) + 6;
                        }
                        else
                        {
                            // Vertically, items stack every 20 units from the legend top; x stays
                            // fixed.
                            xPos = x;
                            yPos = y + (i * 20);
                        }

                        // ToggleCollections is indexed in step with ColorCollection and needs at
                        // least as many items.
                        string textColor = this.parent.ToggleCollections[i].Visible ? this.parent.HeatmapThemeStyle.LegendLabel : "#D3D3D3";
                        // Hidden items are drawn in #D3D3D3; color-range palettes use each entry's
                        // MinColor, other palettes its Color.
                        string rectColor = this.parent.ToggleCollections[i].Visible ? (this.parent.IsColorRange ? this.parent.ColorCollection[i].MinColor : this.parent.ColorCollection[i].Color) : "#D3D3D3";
                        string textContent = this.parent.ColorCollection[i].Label == string.Empty ? this.parent.ColorCollection[i].Value.ToString() : this.parent.ColorCollection[i].Label;
                        builder.OpenElement(count++, "rect");
                        Dictionary<string, object> legendColorAttr = new Dictionary<string, object>()
                        {
                            { "id", this.parent.ID + "_legend_list" + i.ToString() },
                            { "x", xPos },
                            { "y", yPos },
                            { "fill", rectColor },
                            { "stroke", "#EEEEEE" },
                            { "stroke-width", 1 },
                            { "height", this.parent.Padding },
                            { "width", this.parent.Padding },
                        };

                        builder.AddMultipleAttributes(count++, legendColorAttr);
                        builder.CloseElement();
                        // Text starts Padding+6 right of the swatch's x and 5 below its top.
                        builder.OpenElement(count++, "text");
                        Dictionary<string, object> textStyleAttr = new Dictionary<string, object>()
                        {
                            { "id", this.parent.ID + string.Empty },
                            { "x", xPos + this.parent.Padding + 6 },
                            { "y", yPos + 5 },
                            { "fill", textColor },
                            { "font-family", this.parent.LegendSettings.TextStyle.FontFamily },
                            { "dominant-baseline", anchor },
                            { "text-anchor", direction },
                        };

                        builder.AddMultipleAttributes(count++, textStyleAttr);
                        builder.AddContent(count++, textContent);
                        builder.CloseElement();
                        // Positions and text bounds are stored on the parent in color order, one
                        // entry per item.
                        this.parent.LegendXCollections.Add(xPos);
                        this.parent.LegendYCollections.Add(yPos);
                        // The bounds start where the text is drawn; their height is measured from
                        // the value string and their width from the text actually shown.
                        Rect legendTextRect = new Rect()
                        {
                            X = xPos + this.parent.Padding + 6,
                            Y = yPos + 5,
                            Height = this.parent.MeasureTextSize(this.parent.ColorCollection[i].Value.ToString(), this.parent.LegendSettings.TextStyle.Size).Height,
                            Width = this.parent.MeasureTextSize(this.parent.ColorCollection[i].Label == string.Empty ? this.parent.ColorCollection[i].Value.ToString() : this.parent.ColorCollection[i].Label, this.parent.LegendSettings.TextStyle.Size).Width,
                        };

                        this.parent.LegendTextRange.Add(legendTextRect);
                    }

                    // The title goes inside the legend group and is placed from
                    // parent.LegendRectValues, not from legendRect.
                    if (this.parent.LegendSettings.Title.Text != string.Empty)
                    {
                        this.parent.HeatMapLegendModule.RenderFixedLegendTitle(this.parent.LegendRectValues, builder);
                    }

                    // clipPath rect
                    builder.CloseElement();
                    // The clip path covers the legend rect and sits inside the gradient-scale
                    // group.
                    builder.OpenElement(count++, "clipPath");
                    Dictionary<string, object> legendClipRectAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "_LegendScale_clipPath" },
                        { "opacity", 1 },
                        { "x", string.Format(this.parent.Culture, "{0}", x) },
                        { "y", string.Format(this.parent.Culture, "{0}", y) },
                        { "rx", 0 },
                        { "ry", 0 },
                        { "fill", null },
                        { "stroke-width", 0 },
                    };

                    builder.AddMultipleAttributes(count++, legendClipRectAttr);
                    builder.OpenElement(count++, "rect");
                    Dictionary<string, object> clipRectAttr = new Dictionary<string, object>()
                    {
                        { "x", string.Format(this.parent.Culture, "{0}", x) },
                        { "y", string.Format(this.parent.Culture, "{0}", y) },
                        { "height", legendRect.Height },
                        { "width", legendRect.Width },
                    };

                    builder.AddMultipleAttributes(count++, clipRectAttr);
                    builder.CloseElement();
                    builder.CloseElement();
                    // These two closes end the gradient-scale group and then the outer legend
                    // group, matching the opens above.
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    // The color count sets the block size: horizontal blocks are
                    // legendRect.Width/count wide and Padding tall, vertical ones Padding wide and
                    // legendRect.Height/count tall; 4 colors across 400 give 100 each.
                    double legendShapeWidth = this.parent.ColorCollection.Count;
                    double legendShapeHeight = this.parent.IsHorizontalGradient ? legendRect.Width / legendShapeWidth : this.parent.Padding;
                    double legendShapeAlignHeight = this.parent.IsHorizontalGradient ? this.parent.Padding : legendRect.Height / legendShapeWidth;
                    this.parent.LegendXCollections.Clear();
                    this.parent.LegendYCollections.Clear();
                    // SegmentCollections is refilled with each block's start so the labels below,
                    // and any later tick grid, line up with the blocks.
                    this.parent.SegmentCollections.Clear();
                    this.parent.LegendTextRange.Clear();
                    builder.OpenElement(count++, "g");
                    Dictionary<string, object> labelGroupAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + " _Heatmap_Legend" },
                        { "style", "clip-path:url(#" + this.parent.ID + "_clipPath" },
                    };

                    builder.AddMultipleAttributes(count++, labelGroupAttr);
                    builder.OpenElement(count++, "rect");
                    Dictionary<string, object> legendBoundsAttr = new Dictionary<string, object>()
                    {
                        { "id", this.parent.ID + "_LegendBound" },
                        { "opacity", 1 },
                        { "x", string.Format(this.parent.Culture, "{0}", x) },
                        { "y", string.Format(this.parent.Culture, "{0}", y) },
                        { "rx", 0 },
                        { "ry", 0 },
                        { "fill", "none" },
                        { "stroke-width", 0 },
                        { "width", string.Format(this.parent.Culture, "{0}", legendRect.Width) },
                        { "height", string.Format(this.parent.Culture, "{0}", legendRect.Height) },
                    };

                    builder.AddMultipleAttributes(count++, legendBoundsAttr);
                    builder.CloseElement();
                    for (int i = 0; i < this.parent.ColorCollection.Count; i++)
                    {
                        if (!this.parent.IsHorizontalGradient)
                        {
                            // Vertical blocks start at Y plus i block heights; horizontal ones at
                            // X plus i block widths.
                            yPos = legendRect.Y + (i * legendShapeAlignHeight);
                            xPos = legendRect.X;
                            this.parent.SegmentCollections.Add(yPos);
                        }
                        else
                        {
                            yPos = legendRect.Y;
                            xPos = legendRect.X + (i * legendShapeHeight);
                            this.parent.SegmentCollections.Add(xPos);
                        }

                        // Hidden items use #D3D3D3 for both their block and their label color.
                        string textColor = this.parent.ToggleCollections[i].Visible ? this.parent.HeatmapThemeStyle.LegendLabel : "#D3D3D3";
                        string rectColor = this.parent.ToggleCollections[i].Visible ? (this.parent.IsColorRange ? this.parent.ColorCollection[i].MinColor : this.parent.ColorCollection[i].Color) : "#D3D3D3";
                        builder.OpenElement(count++, "rect");
                        Dictionary<string, object> legendColorAttr = new Dictionary<string, object>()
                        {
                            { "id", this.parent.ID + "_Smart_Legend" + i.ToString() },
                            { "x", string.Format(this.parent.Culture, "{0}", xPos) },
                            { "y", string.Format(this.parent.Culture, "{0}", yPos) },
                            { "fill", rectColor },
                            { "stroke", "#EEEEEE" },
                            { "stroke-width", 1 },
                            { "height", legendShapeAlignHeight },
                            { "width", legendShapeHeight },
                        };

                        builder.AddMultipleAttributes(count++, legendColorAttr);
                        builder.CloseElement();
                        this.parent.LegendXCollections.Add(xPos);
                        this.parent.LegendYCollections.Add(yPos);
                    }

                    // Labels, and in this layout the title too, are drawn only when ShowLabel is
                    // set.
                    if (this.parent.LegendSettings.ShowLabel)
                    {
                        builder.OpenElement(count++, "g");
                        Dictionary<string, object> legendLabelGroupAttr = new Dictionary<string, object>()
                        {
                            { "id", this.parent.ID + "_Heatmap_LegendLabel" },
                        };

                        builder.AddMultipleAttributes(count++, legendLabelGroupAttr);
                        for (int i = 0; i < this.parent.ColorCollection.Count; i++)
                        {
                            string textColor = this.parent.ToggleCollections[i].Visible ? this.parent.HeatmapThemeStyle.LegendLabel : "#D3D3D3";
                            if (!this.parent.IsHorizontalGradient)
                            {
                                // Vertical labels sit Padding+6 right of the blocks at each
                                // block's top; the first hangs below it and the others are
                                // centered on it.
                                xPos = legendRect.X + this.parent.Padding + 6;
                                yPos = this.parent.SegmentCollections[i];
                                anchor = (i == 0) ? "hanging" : "middle";
                                direction = "start";
                            }
                            else
                            {
                                // Horizontal labels sit at each block's left edge, Padding+6 below
                                // the top; the first starts there and the others are centered.
                                xPos = this.parent.SegmentCollections[i];
                                yPos = legendRect.Y + this.parent.Padding + 6;
                                direction = (i == 0) ? "start" : "middle";
                                anchor = "hanging";
                            }

                            string textContent = this.parent.ColorCollection[i].Label == string.Empty ? this.parent.ColorCollection[i].Value.ToString() : this.parent.ColorCollection[i].Label;
                            builder.OpenElement(count++, "text");
                            Dictionary<string, object> legendLabelAttr = new Dictionary<string, object>()
                            {
                                { "id", this.parent.ID + "_Legend_Label" + i.ToString() },
                                { "x", string.Format(this.parent.Culture, "{0}", xPos) },
                                { "y", string.Format(this.parent.Culture, "{0}", yPos) },
                                { "fill", textColor },
                                { "font-family", this.parent.LegendSettings.TextStyle.FontFamily },
                                { "dominant-baseline", anchor },
                                { "text-anchor", direction },
                            };

                            builder.AddMultipleAttributes(count++, legendLabelAttr);
                            builder.AddContent(count++, textContent);
                            builder.CloseElement();
                            // Bounds start at the label's anchor point, with height measured from
                            // the value and width from the text shown.
                            Rect legendTextRect = new Rect()
                            {
                                X = xPos,
                                Y = yPos,
                                Height = this.parent.MeasureTextSize(this.parent.ColorCollection[i].Value.ToString(), this.parent.LegendSettings.TextStyle.Size).Height,
                                Width = this.parent.MeasureTextSize(this.parent.ColorCollection[i].Label == string.Empty ? this.parent.ColorCollection[i].Value.ToString() : this.parent.ColorCollection[i].Label, this.parent.LegendSettings.TextStyle.Size).Width,
                            };

                            this.parent.LegendTextRange.Add(legendTextRect);
                        }

                        if (this.parent.LegendSettings.Title.Text != string.Empty)
                        {
                            this.parent.HeatMapLegendModule.RenderFixedLegendTitle(this.parent.LegendRectValues, builder);
                        }

                        builder.CloseElement();
                    }

                    // Closes the outer legend group opened for the smart layout.
                    builder.CloseElement();
                }
            };
        }

        /// <summary>
        /// Method to cal legend label maximum width
        /// </summary>
        /// <param name="colorCollection">Return color collection values</param>
        /// <returns>Returns double</returns>
        internal double LegendLabelMaxWidth(List<HeatMapPalette> colorCollection)
        {
            // Returns the widest measured Label in the palette; a null or empty list gives 0. Only
            // Label is measured, not the value text.
            double width = 0;
            if (colorCollection?.Count > 0)
            {
                for (int i = 0; i < colorCollection.Count; i++)
                {
                    width = (this.parent.MeasureTextSize(colorCollection[i].Label, this.parent.LegendSettings.TextStyle.Size).Width > width) ? this.parent.MeasureTextSize(colorCollection[i].Label, this.parent.LegendSettings.TextStyle.Size).Width : width;
                }
            }

            return width;
        }

        /// <summary>
        /// Method to render legend title.
        /// </summary>
        /// <param name="legendRect">Return legend rect values</param>
        /// <returns>Returns rendering fragment</returns>
        internal RenderFragment RenderLegendTitle(Rect legendRect)
        {
            return builder =>
            {
                int count = 0;
                // Text height, used only to lift a horizontal legend's title.
                double height = this.parent.MeasureTextSize(this.parent.LegendSettings.Title.Text, this.parent.LegendSettings.Title.TextStyle.Size).Height;
                double titleX = legendRect.X;
                double titleY = legendRect.Y;
                if (!this.parent.IsHorizontalGradient)
                {
                    // Vertical legends put the title Padding above the legend top, starting at its
                    // left edge.
                    titleY = titleY - this.parent.Padding;
                }
                else
                {
                    // Horizontal legends lift the title by half of height plus Padding and start
                    // it at the legend's horizontal middle; for Y 100, height 14 and Padding 10
                    // the title's y is 88.
                    titleY = (legendRect.Y - (height + this.parent.Padding) / 2);
                    titleX = legendRect.X + (legendRect.Width / 2);
                }

                builder.OpenElement(count++, "text");
                Dictionary<string, object> legendTitleAttr = new Dictionary<string, object>()
                {
                    { "id", this.parent.ID + "_legendTitle" },
                    { "x", string.Format(this.parent.Culture, "{0}", titleX) },
                    { "y", string.Format(this.parent.Culture, "{0}", titleY) },
                    { "fill", this.parent.LegendSettings.Title.TextStyle.Color != string.Empty ? this.parent.LegendSettings.Title.TextStyle.Color : this.parent.HeatmapThemeStyle.LegendLabel },
                    { "font-weight", this.parent.LegendSettings.Title.TextStyle.FontWeight },
                    { "font-family", this.parent.LegendSettings.Title.TextStyle.FontFamily },
                    { "font-size", this.parent.LegendSettings.Title.TextStyle.Size },
                    { "font-style", this.parent.LegendSettings.Title.TextStyle.FontStyle },
                    { "dominant-baseline", "auto" },
                    { "text-anchor", "start" },
                };

                builder.AddMultipleAttributes(count++, legendTitleAttr);
                builder.AddContent(count++, this.parent.LegendSettings.Title.Text);
                builder.CloseElement();
            };
        }

        /// <summary>
        /// Method to render fixed legend title.
        /// </summary>
        /// <param name="legendRect">Return legend rect values</param>
        /// <param name="renderTreeBuilder">Return render treebuilder instance</param>
        internal void RenderFixedLegendTitle(Rect legendRect, RenderTreeBuilder renderTreeBuilder = null)
        {
            // Same geometry as RenderLegendTitle, but writes straight into the caller's builder,
            // which must not be null; its sequence numbers start at 0.
            int count = 0;
            double height = this.parent.MeasureTextSize(this.parent.LegendSettings.Title.Text, this.parent.LegendSettings.Title.TextStyle.Size).Height;
            double titleX = legendRect.X;
            double titleY = legendRect.Y;
            if (!this.parent.IsHorizontalGradient)
            {
                titleY = titleY - this.parent.Padding;
            }
            else
            {
                // Example: Y 100, height 14 and Padding 10 give a y of 88.
                titleY = legendRect.Y - (height + this.parent.Padding) / 2;
                titleX = legendRect.X + (legendRect.Width / 2);
            }

            renderTreeBuilder.OpenElement(count++, "text");
            Dictionary<string, object> legendTitleAttr = new Dictionary<string, object>()
            {
                { "id", this.parent.ID + "_legendTitle" },
                { "x", string.Format(this.parent.Culture, "{0}", titleX) },
                { "y", string.Format(this.parent.Culture, "{0}", titleY) },
                { "fill", this.parent.LegendSettings.Title.TextStyle.Color != string.Empty ? this.parent.LegendSettings.Title.TextStyle.Color : this.parent.HeatmapThemeStyle.LegendLabel },
                { "font-weight", this.parent.LegendSettings.Title.TextStyle.FontWeight },
                { "font-family", this.parent.LegendSettings.Title.TextStyle.FontFamily },
                { "font-size", this.parent.LegendSettings.Title.TextStyle.Size },
                { "font-style", this.parent.LegendSettings.Title.TextStyle.FontStyle },
                { "dominant-baseline", "auto" },
                { "text-anchor", "start" },
            };

            renderTreeBuilder.AddMultipleAttributes(count++, legendTitleAttr);
            renderTreeBuilder.AddContent(count++, this.parent.LegendSettings.Title.Text);
            renderTreeBuilder.CloseElement();
        }

        /// <summary>
        /// Com dispose method
        /// </summary>
        internal override void ComponentDispose()
        {
            // Drops the parent reference; any later call on this instance dereferences null.
            this.parent = null;
        }
    }
}
