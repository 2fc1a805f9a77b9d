/*
 * Builds a heat map's color scale and maps cell values to colors. GetColorCollection must run
 * first: it fills the parent's ColorCollection and ToggleCollections from PaletteSettings, or from
 * three built-in colors. Where values are missing, it spaces them evenly between
 * DataSourceMinValue and DataSourceMaxValue, then has a new Legend produce labels. GetColorByValue
 * reads those collections. For a gradient palette it blends neighbouring entries through
 * ConvertToRGB, GetEqualColor and GetPercentageColor; for a fixed palette it picks a band and
 * whitens hidden ones. GradientPercentage places an entry along the same range.
 */
using Syncfusion.Blazor.HeatMap.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;


namespace Syncfusion.Blazor.HeatMap.Internal
{
    /// <summary>
    /// Builds the color palette of the heat map and resolves cell colors.
    /// </summary>
    public class Palette<TValue> : SfBaseComponent 
    {
        private SfHeatMap<TValue> parent { get; set; }
        private Legend<TValue> HeatMapLegendModule { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sfHeatMap">sfHeatMap</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Palette(SfHeatMap<TValue> sfHeatMap)
        {
            this.parent = sfHeatMap;
        }

        internal void GetColorCollection()
        {
            bool generateCollection = false;
            this.parent.ColorCollection = new List<HeatMapPalette>();
            // Only a palette with two or more entries is used; a null, empty or single-entry
            // palette is replaced by the defaults. One entry without a Value causes the whole set
            // to be respaced below.
            if (this.parent.PaletteSettings.Palette?.Count > 1)
            {
                for (int paletteValue = 0; paletteValue < this.parent.PaletteSettings.Palette.Count; paletteValue++)
                {
                    generateCollection = generateCollection || !this.parent.PaletteSettings.Palette[paletteValue].Value.HasValue;
                    this.parent.ColorCollection.Add(this.parent.PaletteSettings.Palette[paletteValue]);
                    var legendToggleCollect = new LegendToggleCollection()
                    {
                        Value = this.parent.PaletteSettings.Palette[paletteValue].Value,
                        StartValue = Convert.ToDouble(this.parent.PaletteSettings.Palette[paletteValue].StartValue),
                        EndValue = Convert.ToDouble(this.parent.PaletteSettings.Palette[paletteValue].EndValue),
                        Visible = true
                    };
                    this.parent.ToggleCollections.Add(legendToggleCollect);
                }
            }
            else
            {
                this.parent.ColorCollection = new List<HeatMapPalette>()
                {
                    new HeatMapPalette() { Color = "#BEE7EE" },
                    new HeatMapPalette() { Color = "#85c4cf" },
                    new HeatMapPalette() { Color = "#4CA1AF" }
                };
                generateCollection = true;
            }

            if (generateCollection)
            {
                // A gradient puts the first color at the minimum and the last at the maximum.
                // Fixed bands split the range into equal widths starting at the minimum. With min
                // 0, max 100 and three colors, gradient stops are 0, 50 and 100, while fixed bands
                // start at 0, 33.3 and 66.7.
                var gradientStop = this.parent.PaletteSettings.Type == PaletteType.Gradient ? (this.parent.DataSourceMaxValue - this.parent.DataSourceMinValue) / (this.parent.ColorCollection.Count - 1) : (this.parent.DataSourceMaxValue - this.parent.DataSourceMinValue) / this.parent.ColorCollection.Count;
                // Toggle entries are rebuilt so that each stays index-aligned with its color
                // entry, which GetColorByValue relies on.
                this.parent.ToggleCollections.Clear();
                for (int colorIndex = 0; colorIndex < this.parent.ColorCollection.Count; colorIndex++)
                {
                    // Each entry is replaced by a copy carrying its color, label and range
                    // properties with the computed Value, so supplied values are overwritten too.
                    this.parent.ColorCollection[colorIndex] = new HeatMapPalette()
                    {
                        Value = (this.parent.DataSourceMinValue + (colorIndex * gradientStop)) * 100 / 100,
                        Color = this.parent.ColorCollection[colorIndex].Color,
                        Label = this.parent.ColorCollection[colorIndex].Label,
                        MaxColor = this.parent.ColorCollection[colorIndex].MaxColor,
                        MinColor = this.parent.ColorCollection[colorIndex].MinColor,
                        StartValue = this.parent.ColorCollection[colorIndex].StartValue,
                        EndValue = this.parent.ColorCollection[colorIndex].EndValue,
                    };
                    var legendToggleCollect = new LegendToggleCollection()
                    {
                        Value = this.parent.ColorCollection[colorIndex].Value,
                        StartValue = Convert.ToDouble(this.parent.ColorCollection[colorIndex].StartValue),
                        EndValue = Convert.ToDouble(this.parent.ColorCollection[colorIndex].EndValue),
                        Visible = true
                    };
                    this.parent.ToggleCollections.Add(legendToggleCollect);
                }
            }

            // The legend is created only after both collections are filled.
            this.HeatMapLegendModule = new Legend<TValue>(this.parent);
            this.HeatMapLegendModule.GetLegendLabels();
        }

        /* To add gradient offset for each color collection */
        internal string GradientPercentage(int indexValue, List<HeatMapPalette> colorcollection)
        {
            var offset = colorcollection[indexValue].Value - this.parent.DataSourceMinValue;
            var range = this.parent.DataSourceMaxValue - this.parent.DataSourceMinValue;
            // Gives the entry's offset along the data range as a percentage in the parent's
            // culture, so value 50 on a 0–200 range gives "25". A zero range yields "0".
            var ratio = range == 0 ? 0 : offset / range;
            var percentage = 100;
            return string.Format(this.parent.Culture, "{0}", ratio * percentage);
        }

        /* To get color based on the cell value */
        internal string GetColorByValue(double cellValue)
        {
            string returnValue = string.Empty;
            if (this.parent.PaletteSettings.Type == PaletteType.Gradient)
            {
                // Values at or beyond either end take that end's color. Only values strictly
                // between the first and last stop are blended, so ConvertToRGB always finds a
                // bracketing pair.
                if (cellValue >= this.parent.ColorCollection[this.parent.ColorCollection.Count - 1].Value)
                {
                    returnValue = this.parent.ColorCollection[this.parent.ColorCollection.Count - 1].Color;
                }
                else if (cellValue <= this.parent.ColorCollection[0].Value)
                {
                    returnValue = this.parent.ColorCollection[0].Color;
                }
                else
                {
                    RgbColor value = this.ConvertToRGB(cellValue, this.parent.ColorCollection);
                    returnValue = this.RgbToHex(value.R, value.G, value.B);
                }
            }
            else
            {
                int nextIndex = 0;
                for (int colorValue = 0; colorValue < this.parent.ColorCollection.Count; colorValue++)
                {
                    // nextIndex becomes colorValue + 1, or colorValue itself for the last band.
                    // With band starts 0, 33.3 and 66.7, a value of 50 fails at band 0 and matches
                    // band 1. Values below the first start get band 0's color.
                    nextIndex = colorValue < this.parent.ColorCollection.Count - 1 ? nextIndex + 1 : colorValue;
                    if (cellValue < this.parent.ColorCollection[nextIndex].Value)
                    {
                        returnValue = this.parent.ColorCollection[colorValue].Color;
                        if (this.parent.ToggleCollections?.Count > 0)
                        {
                            // A hidden band is drawn white, but only for values at or above its
                            // toggle Value.
                            if (cellValue >= this.parent.ToggleCollections[colorValue].Value)
                            {
                                returnValue = this.parent.ToggleCollections[colorValue].Visible ? returnValue : "#ffffff";
                            }

                            break;
                        }

                        break;
                    }
                    else if (cellValue >= this.parent.ColorCollection[this.parent.ColorCollection.Count - 1].Value)
                    {
                        // A value at or above the last start matches here on every pass, so after
                        // the loop it holds the last band's color; for example, 80 lands in band
                        // 2.
                        returnValue = this.parent.ColorCollection[colorValue].Color;
                        if (this.parent.ToggleCollections?.Count > 0)
                        {
                            if (cellValue >= this.parent.ToggleCollections[colorValue].Value)
                            {
                                returnValue = this.parent.ToggleCollections[colorValue].Visible ? returnValue : "#ffffff";
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /* To convert the cell value into rgb */
        private RgbColor ConvertToRGB(double cellValue, List<HeatMapPalette> colorCollection)
        {
            double end = 0;
            double begin = Convert.ToDouble(colorCollection[0].Value);
            string beginColor = string.Empty;
            string endColor = string.Empty;
            // Stops from the second onward are scanned until one is at or above the value, and
            // each stop passed becomes the lower bound. For stops 0, 50 and 100 and a value of 75,
            // the bounds are 50 and 100 and the fraction is (75 − 50) / 50 = 0.5.
            for (var legendValue = 1; legendValue < colorCollection.Count; legendValue++)
            {
                double range = Convert.ToDouble(colorCollection[legendValue].Value);
                if (cellValue <= range)
                {
                    end = range;
                    beginColor = this.GetEqualColor(colorCollection, begin);
                    endColor = this.GetEqualColor(colorCollection, end);
                    break;
                }

                end = range;
                begin = range;
            }

            var fullrange = end - begin;
            var offset = cellValue - begin;
            var percentage = offset / fullrange;
            return this.GetPercentageColor(percentage, beginColor, endColor);
        }

        /* To get color picker in the collection for equal cell value */
        private string GetEqualColor(List<HeatMapPalette> ColorCollections, double offset)
        {
            var color = string.Empty;
            for (var legendValue = 0; legendValue < ColorCollections.Count; legendValue++)
            {
                // Matches on exact Value equality, which holds because the bounds come from this
                // collection. rgb(...) colors, colors without '#', and four-character colors
                // become six-digit hex. No match gives black.
                if (ColorCollections[legendValue].Value == offset)
                {
                    color = ColorCollections[legendValue].Color;
                    if (color.IndexOf("rgb") != -1)
                    {
                        var values = color.Substring(color.IndexOf('(') + 1).Split(")")[0];
                        var first = values.Split(",")[0];
                        var second = values.Split(",")[1];
                        var third = values.Split(",")[2];
                        color = this.RgbToHex(Convert.ToInt32(first), Convert.ToInt32(second), Convert.ToInt32(third));
                    }
                    else if (color.IndexOf('#') == -1 || color.Length == 4)
                    {
                        var rgb = System.Drawing.ColorTranslator.FromHtml(color);
                        color = this.RgbToHex(rgb.R, rgb.G, rgb.B);
                    }

                    return color;
                }
            }

            return "#000000";
        }

        /* To convert color values into percentage */
        private RgbColor GetPercentageColor(double percent, string previousColor, string nextColor)
        {
            if (previousColor.IndexOf('#') != -1)
            {
                previousColor = previousColor.Replace("#", string.Empty);
            }

            if (nextColor.IndexOf('#') != -1)
            {
                nextColor = nextColor.Replace("#", string.Empty);
            }

            // Each two-digit channel is blended separately. Convert.ToInt32 rounds ties to even,
            // so halfway from 0x00 to 0xFF gives 127.5, which becomes 128.
            var r = Convert.ToInt32(this.GetPercentage(percent, int.Parse(previousColor.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier), int.Parse(nextColor.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier)));
            var g = Convert.ToInt32(this.GetPercentage(percent, int.Parse(previousColor.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), int.Parse(nextColor.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier)));
            var b = Convert.ToInt32(this.GetPercentage(percent, int.Parse(previousColor.Substring(4, 2), System.Globalization.NumberStyles.AllowHexSpecifier), int.Parse(nextColor.Substring(4, 2), System.Globalization.NumberStyles.AllowHexSpecifier)));

            return new RgbColor()
            {
                R = r,
                G = g,
                B = b,
            };
        }

        /* To convert percentage values into numbers */
        private double GetPercentage(double percent, int previous, int next)
        {
            var c = next - previous;
            return previous + (c * percent);
        }

        /* To convert RGB color into hex */
        private string RgbToHex(int r, int g, int b)
        {
            return "#" + this.ComponentToHex(r) + this.ComponentToHex(g) + this.ComponentToHex(b);
        }

        /* To get hexa value */
        private string ComponentToHex(int rgbValue)
        {
            // X2 pads to two uppercase digits, so 10 becomes "0A".
            return rgbValue.ToString("X2");
        }

        /* Dispose method called here */
        internal override void ComponentDispose()
        {
            // Drops the parent and legend references held by this object.
            this.parent = null;
            this.HeatMapLegendModule = null;
        }
    }
}
