/*
 * Static helpers used while laying out and drawing a heat map: parsing size strings, reversing the
 * data grid, picking the cells inside a drag rectangle, sizing bubbles and building their SVG
 * paths, choosing black or white text for a fill, producing numeric and date-time axis labels, and
 * resolving theme colors. Every member is static, so the culture, theme and label lists are shared
 * by all heat maps in the process. GetNumericLabels rewrites DateTimeLabels,
 * DateTimeAxisLabelInterval and AxisLabelInterval on each call, so GetDateTimeAxisInterval
 * reflects only the most recent date-time axis; GetHeatMapThemeStyles likewise overwrites
 * HeatmapThemeStyle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System.Runtime.CompilerServices;

namespace Syncfusion.Blazor.HeatMap.Internal
{
    class HeatMapHelper
    {
        /// <summary>
        /// Gets or sets culture
        /// </summary>
        public static CultureInfo Culture { get; set; } = CultureInfo.InvariantCulture;

        /// <summary>
        /// Gets or sets HeatmapThemeStyle
        /// </summary>
        internal static ThemeStyle HeatmapThemeStyle { get; set; } = new ThemeStyle();

        /// <summary>
        /// Gets or sets DateTimeLabels
        /// </summary>
        internal static List<string> DateTimeLabels { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets DateTimeLabels
        /// </summary>
        internal static List<string> DateTimeTooltipLabels { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets DateTimeAxisLabelInterval
        /// </summary>
        internal static List<int> DateTimeAxisLabelInterval { get; set; } = new List<int>();

        /// <summary>
        /// Gets or sets JsRuntime
        /// </summary>
        internal static IJSRuntime JsRuntime { get; set; }

        /// <summary>
        /// Used when stripping '%': the digits keep a trailing space, which int.Parse accepts, so
        /// "50%" still parses as 50.
        /// </summary>
        private const string SPACE = " ";

        /// <summary>
        /// Gets or Sets AxisLabelInterval
        /// </summary>
        internal static int AxisLabelInterval { get; set; }

        /// <summary>
        /// Gets the value from string.
        /// </summary>
        /// <param name="size">size</param>
        /// <param name="containerSize">containerSize</param>
        /// <returns>It returns double value</returns>
        internal static double StringToNumber(string size, double containerSize)
        {
            // Null, empty and "auto" all yield NaN rather than a number.
            if (!string.IsNullOrEmpty(size) && size != "auto")
            {
                // A percentage is taken of containerSize, so "50%" with a container of 400 gives 4
                // × 50 = 200. Otherwise any "px" suffix is dropped case-insensitively and the rest
                // is parsed with Culture, so "12PX" gives 12. The percentage branch parses an
                // integer, so "12.5%" throws a FormatException.
                return size.Contains('%') ?
                        (containerSize / 100) * int.Parse(size.Replace("%", SPACE), null) :
                        double.Parse(size.ToLower().Replace("px", string.Empty), Culture);
            }
            else
            {
                return double.NaN;
            }
        }

        /* To reverse y axis data */
        internal static double?[,] ReverseTwoDimensionalData(double?[,] previousData, int xIndex, int yIndex)
        {
            // The result has yIndex rows and xIndex columns. Row y receives input row yIndex − y −
            // 1, so with 3 rows, row 0 takes row 2 and row 2 takes row 0. Both counts must fit the
            // input's bounds, or the indexer throws.
            var currentDataSource = new double?[yIndex, xIndex];
            for (var xAxis = 0; xAxis < xIndex; xAxis++)
            {
                for (var yAxis = 0; yAxis < yIndex; yAxis++)
                {
                    currentDataSource[yAxis, xAxis] = previousData[yIndex - yAxis - 1, xAxis];
                }
            }

            return currentDataSource;
        }

        /* To reverse x axis data */
        internal static double?[,] ReverseXData(double?[,] previousData, int xIndex, int yIndex)
        {
            // The shape stays the same and rows stay in place. Column x receives input column
            // xIndex − x − 1, so with 4 columns, column 0 takes column 3.
            var currentDataSource = new double?[yIndex, xIndex];
            for (var xAxis = 0; xAxis < xIndex; xAxis++)
            {
                for (var yAxis = 0; yAxis < yIndex; yAxis++)
                {
                    currentDataSource[yAxis, xAxis] = previousData[yAxis, xIndex - xAxis - 1];
                }
            }

            return currentDataSource;
        }

        /* To get labe index */
        internal static int GetLabelsIndexValue(string[] labels, string currentLabel)
        {
            // A null array yields 0 rather than −1. A label missing from a non-null array yields
            // −1, and matching is exact and case-sensitive.
            if (labels == null)
            {
                return 0;
            }

            return Array.IndexOf(labels, currentLabel);
        }

        /* To convert returning unit for value to check the font sizes */
        internal static double PixelToNumber(string size)
        {
            if (!string.IsNullOrEmpty(size))
            {
                // The part of the lower-cased size matched by HeatMapConstant.REGNUM selects the
                // unit. That match is then removed, and the remainder is converted to a number in
                // the current culture.
                string fontUnit = HeatMapConstant.REGNUM.Match(size.ToLower()).ToString();
                switch (fontUnit)
                {
                    case "px":
                        return Convert.ToDouble(HeatMapConstant.REGNUM.Replace(size.ToLower(), string.Empty), null);
                    case "rem":
                    case "em":
                        // rem and em both assume a 16-pixel base, so a remainder of 1.5 gives 24.
                        return Convert.ToDouble(HeatMapConstant.REGNUM.Replace(size.ToLower(), string.Empty), null) * 16;
                    case "pt":
                        // Points are scaled by 4/3, so a remainder of 12 gives 16.
                        return Convert.ToDouble(HeatMapConstant.REGNUM.Replace(size.ToLower(), string.Empty), null) * 1.3333333333333333;
                }

                // An unmatched or unlisted unit yields 0, as does null or empty input.
                return 0;
            }
            else
            {
                return 0;
            }
        }

        /* To get selected cell into collection */
        internal static List<RectModel> GetSelectedCells(RectModel currentRect, RectModel previousRect, List<RectModel> rectPosition)
        {
            List<RectModel> selectedCollection = new List<RectModel>();
            var previousPositionX = previousRect.XIndex;
            var positionY = previousRect.YIndex;
            var currentPositionX = currentRect.XIndex;
            var currentPositionY = currentRect.YIndex;
            // The two cells are opposite corners of a rectangle in grid indices, and the bounds
            // are inclusive. Corners (3,1) and (1,2) select every cell with XIndex 1–3 and YIndex
            // 1–2, in rectPosition's order.
            var pointX = currentPositionX > previousPositionX ? previousPositionX : currentPositionX;
            var pointY = currentPositionY > positionY ? positionY : currentPositionY;
            var maxX = currentPositionX > previousPositionX ? currentPositionX : previousPositionX;
            var maxY = currentPositionY > positionY ? currentPositionY : positionY;
            for (int mapIndex = 0; mapIndex < rectPosition.Count; mapIndex++)
            {
                if ((rectPosition[mapIndex].XIndex >= pointX) && (rectPosition[mapIndex].YIndex >= pointY) && (rectPosition[mapIndex].XIndex <= maxX) && (rectPosition[mapIndex].YIndex <= maxY))
                {
                    selectedCollection.Add(rectPosition[mapIndex]);
                }
            }

            return selectedCollection;
        }

        /* To check whether is the cell is selected or not */
        internal static bool IsCellSelected(List<RectModel> selectedCells, string idValue)
        {
            for (var selectedValue = 0; selectedValue < selectedCells.Count; selectedValue++)
            {
                if (idValue == selectedCells[selectedValue].ID)
                {
                    return true;
                }
            }

            return false;
        }

        /* To get circle position of each cell for bubble */
        internal static RenderFragment RenderBubbleCircles(int xLength, int yLength, string idValue, double?[,] dataSource)
        {
            // The fragment emits xLength × yLength empty circles, walking columns and then rows.
            // The id suffix is a running counter from 0, so 2 × 3 cells get ids ending
            // _HeatMapRect_0 to _HeatMapRect_5.
            return treebuilder =>
            {
                int seq = 1;
                int row = 0;
                for (var xIndex = 0; xIndex < xLength; xIndex++)
                {
                    for (int yIndex = 0; yIndex < yLength; yIndex++)
                    {
                        treebuilder.OpenElement(seq++, "circle");
                        Dictionary<string, object> circleId = new Dictionary<string, object>()
                            {
                                { "id", idValue + "_HeatMapRect_" + row.ToString() },
                            };
                        treebuilder.AddMultipleAttributes(seq++, circleId);
                        treebuilder.CloseElement();
                        row++;
                    }
                }
            };
        }

        /* To get the bubble radius */
        internal static double GetBubbleRadius(double cellHeight, double cellWidth)
        {
            // The radius is half the width minus 2, unless half the height is smaller, in which
            // case it is half the height minus 1. A cell 50 wide and 30 high gives 15 − 1 = 14.
            // Negative results from tiny cells are clamped to 0.
            double returnValue = (cellWidth / 2) - 2;
            if ((cellHeight / 2) < (cellWidth / 2))
            {
                returnValue = (cellHeight / 2) - 1;
            }

            return returnValue >= 0 ? returnValue : 0;
        }

        /* To get dimension position */
        internal static string GetDimensionValues(double sectorContribution, double rectX, double rectY, double cellRadius, double X1, double Y1, double cX, double cY, double curve)
        {
            var dimension = string.Empty;
            // A sector of 0 or 360 degrees is drawn as a full circle: move to the centre, step
            // left by the radius, then draw two half-circle arcs across the diameter and back,
            // because a single SVG arc cannot end where it starts.
            if (sectorContribution == 0 || sectorContribution == 360)
            {
                dimension = "M " + string.Format(Culture, "{0}", rectX) + " " + string.Format(Culture, "{0}", rectY) + " ";
                dimension = dimension + "m " + string.Format(Culture, "{0}", -cellRadius) +  " 0 a " + string.Format(Culture, "{0}", cellRadius) + " " + string.Format(Culture, "{0}", cellRadius) + " 0 1 0 " + string.Format(Culture, "{0}", cellRadius * 2) + " 0 a " + string.Format(Culture, "{0}", cellRadius) + " " + string.Format(Culture, "{0}", cellRadius) + " 0 1 0 " + string.Format(Culture, "{0}", -(cellRadius * 2)) + " 0 ";
            }
            else
            {
                // Otherwise the path is a wedge: a line from the centre (rectX, rectY) to (X1,
                // Y1), then an arc of the cell radius to (cX, cY) with curve as the large-arc flag
                // and sweep 1, and Z closes it. Numbers are formatted with Culture, which sets the
                // decimal separator in the path.
                dimension = "M " + string.Format(Culture, "{0}", rectX) + " " + string.Format(Culture, "{0}", rectY) + " L " + string.Format(Culture, "{0}", X1) + " " + string.Format(Culture, "{0}", Y1) + " A " + string.Format(Culture, "{0}", cellRadius) + " " + string.Format(Culture, "{0}", cellRadius) + " 0 " + string.Format(Culture, "{0}", curve) + " 1 " + string.Format(Culture, "{0}", cX) + " " + string.Format(Culture, "{0}", cY) + " Z";
            }

            return dimension;
        }

        /* To get radius based on percentage */
        internal static double GetRadiusByPercentage(double currentValue, double dataMin, double dataMax, double radius, bool isInverse)
        {
            // The radius is scaled linearly by the value's position between dataMin and dataMax,
            // so with min 0, max 100, value 25 and radius 20 the result is 5. When min equals max,
            // the full radius is returned without dividing. Values outside the range give results
            // below 0 or above radius.
            var value = dataMax == dataMin ? 100 : ((currentValue - dataMin) / (dataMax - dataMin)) * 100;
            var sectorRadius = radius * (value / 100);
            return sectorRadius;
        }

        /* To Get Saturated Color */
        internal static string GetSaturatedColor(string color)
        {
            var myColor = color;
            // An rgb(...) string becomes six-digit hex built from its first three comma-separated
            // numbers, so any fourth value is ignored.
            if (myColor.IndexOf("rgb") != -1)
            {
                var values = myColor.Substring(myColor.IndexOf('(') + 1).Split(")")[0];
                var first = values.Split(",")[0];
                var second = values.Split(",")[1];
                var third = values.Split(",")[2];
                myColor = "#" + Convert.ToInt32(first).ToString("X2") + Convert.ToInt32(second).ToString("X2") + Convert.ToInt32(third).ToString("X2");
            }

            if (myColor.IndexOf('#') != -1)
            {
                myColor = myColor.Replace("#", string.Empty);
            }

            if (myColor.Length == 3)
            {
                myColor = string.Concat(myColor[0], myColor[0], myColor[1], myColor[1], myColor[2], myColor[2]);
            }

            var r = 0;
            var g = 0;
            var b = 0;

            // Anything that is not six hex digits at this point, such as a color name, leaves all
            // channels at 0 and so gets white text.
            if (myColor.Length == 6)
            {
             r = int.Parse(myColor.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
             g = int.Parse(myColor.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
             b = int.Parse(myColor.Substring(4, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // HexToRGB
            RgbColor intRGB = new RgbColor()
            {
                R = r,
                G = g,
                B = b,
            };

            // This computes weighted brightness with integer division. #4CA1AF gives (76·299 +
            // 161·587 + 175·114) / 1000 = 137, which is above 128, so the text is black.
            if ((((intRGB.R * 299) + (intRGB.G * 587) + (intRGB.B * 114)) / 1000) <= 128)
            {
                return "white";
            }

            return "black";
        }

        /* To get numeric label values */
        internal static List<string> GetNumericLabels(int labelLength, double increment, HeatMapCommonAxis axis)
        {
            List<string> returnValue = new List<string>();
            // DateTimeLabels is reset on every call. It serves as both the shared list and the
            // return value, for numeric and date-time axes alike.
            DateTimeLabels = new List<string>();
            if (axis.ValueType != Syncfusion.Blazor.HeatMap.ValueType.DateTime)
            {
                // On a non-date axis, label i is i × increment in the current culture, so 3 labels
                // with increment 2 give "0", "2" and "4".
                for (var labelStart = 0; labelStart < labelLength; labelStart++)
                {
                    DateTimeLabels.Add(string.Empty + (labelStart * increment).ToString());
                }
            }
            else
            {
                // Minimum and Maximum become Unix-millisecond timestamps. Every helper below turns
                // a timestamp back into a DateTime by adding it to the Unix epoch; most of them
                // also call ToLocalTime.
                DateTime minimum = Convert.ToDateTime(axis.Minimum);
                DateTime maximum = Convert.ToDateTime(axis.Maximum);
                double minimumTime = new DateTimeOffset(minimum).ToUnixTimeMilliseconds();
                double maximumTime = new DateTimeOffset(maximum).ToUnixTimeMilliseconds();
                var getTimeValue = minimumTime;
                var interval = 1;
                DateTimeAxisLabelInterval = new List<int>();
                // The first pass goes from minimum to maximum inclusive. Each step is the number
                // of increments to the next label boundary when ShowLabelOn is set, and 1
                // otherwise. Each step count is recorded, and the last one is kept in
                // AxisLabelInterval.
                while (getTimeValue <= maximumTime)
                {
                    returnValue.Add(GetLabelsFormat(axis.LabelFormat, getTimeValue));
                    if (axis.ShowLabelOn != LabelType.None)
                    {
                        interval = CalculateLabelInterval(getTimeValue, axis);
                    }

                    DateTimeAxisLabelInterval.Add(interval);
                    getTimeValue = IncreaseDateTimeInterval(getTimeValue, interval, axis.IntervalType, increment);
                }

                AxisLabelInterval = interval;
                GetTotalLabelLength(minimumTime, maximumTime, axis);
                // The second pass walks the same range one increment at a time, giving
                // DateTimeLabels one label per cell position. DateTimeTooltipLabels is not reset,
                // so it gathers each distinct dd-MMM-yyyy date across calls.
                getTimeValue = minimumTime;
                while (getTimeValue <= maximumTime)
                {
                    DateTimeLabels.Add(GetLabelsFormat(axis.LabelFormat, getTimeValue));
                    if (!DateTimeTooltipLabels.Contains((new DateTime(1970, 1, 1).AddMilliseconds(getTimeValue)).ToLocalTime().ToString("dd-MMM-yyyy")))
                    {
                        DateTimeTooltipLabels.Add((new DateTime(1970, 1, 1).AddMilliseconds(getTimeValue)).ToLocalTime().ToString("dd-MMM-yyyy"));
                    }

                    getTimeValue = IncreaseDateTimeInterval(getTimeValue, 1, axis.IntervalType, increment);
                }
            }

            return DateTimeLabels;
        }

        /* To get date time interval */
        internal static double IncreaseDateTimeInterval(double yearValue, int interval, IntervalType incrementType, double increment)
        {
            // The step is interval × increment rounded up, so interval 3 with increment 1.5 moves
            // ceil(4.5) = 5 units. Years, and any unlisted type, take the default branch.
            var startDate = new DateTime(1970, 1, 1).AddMilliseconds(yearValue).ToLocalTime();
            var totalValue = Convert.ToInt32(Math.Ceiling(interval * increment));
            switch (incrementType)
            {
                case IntervalType.Months:
                    return new DateTimeOffset(startDate.AddMonths(totalValue)).ToUnixTimeMilliseconds();
                case IntervalType.Days:
                    return new DateTimeOffset(startDate.AddDays(totalValue)).ToUnixTimeMilliseconds();
                case IntervalType.Hours:
                    return new DateTimeOffset(startDate.AddHours(totalValue)).ToUnixTimeMilliseconds();
                case IntervalType.Minutes:
                    return new DateTimeOffset(startDate.AddMinutes(totalValue)).ToUnixTimeMilliseconds();
                default:
                    return new DateTimeOffset(startDate.AddYears(totalValue)).ToUnixTimeMilliseconds();
            }
        }

        /* To calculate the interval */
        internal static int CalculateLabelInterval(double interval, HeatMapCommonAxis axis)
        {
            // Returns how many axis increments remain until the next ShowLabelOn boundary, counted
            // from the timestamp's local date.
            DateTime startDate = new DateTime(1970, 1, 1);
            var year = startDate.AddMilliseconds(interval).ToLocalTime().Year;
            var month = startDate.AddMilliseconds(interval).ToLocalTime().Month;
            var date = startDate.AddMilliseconds(interval).ToLocalTime().Day;
            var difference = 0;
            var returnvalue = 0;
            if ((axis.ShowLabelOn == LabelType.Months) || (axis.ShowLabelOn == LabelType.Years))
            {
                if (axis.ShowLabelOn == LabelType.Years && axis.IntervalType == IntervalType.Months)
                {
                    // Yearly labels on a monthly axis take ceil(12 / Increment) steps whatever the
                    // current month, which is 12 for an increment of 1.
                    returnvalue = Convert.ToInt32(Math.Ceiling(12 / axis.Increment));
                }
                else
                {
                    if (axis.ShowLabelOn == LabelType.Years)
                    {
                        // A year counts 366 days when divisible by 4 and 365 otherwise, and the
                        // day becomes DayOfYear. The next lines count the days left including the
                        // current one: day 100 of a 365-day year leaves 266, and day 10 of a
                        // 30-day month leaves 21.
                        difference = year % 4 == 0 ? 366 : 365;
                        date = startDate.AddMilliseconds(interval).ToLocalTime().DayOfYear;
                    }
                    else
                    {
                        difference = DateTime.DaysInMonth(year, month);
                    }

                    difference += 1 - date;
                    // The remaining days are converted to the axis unit (days, ×24 for hours,
                    // ×1440 for minutes), divided by Increment and rounded up. Any other interval
                    // type gives 1.
                    returnvalue = axis.IntervalType == IntervalType.Days ? Convert.ToInt32(Math.Ceiling(difference / axis.Increment)) : axis.IntervalType == IntervalType.Hours ? Convert.ToInt32(Math.Ceiling(difference * 24 / axis.Increment)) : axis.IntervalType == IntervalType.Minutes ? Convert.ToInt32(Math.Ceiling((difference * 24 * 60) / axis.Increment)) : 1;
                }
            }
            else if (axis.ShowLabelOn == LabelType.Days)
            {
                returnvalue = (axis.IntervalType == IntervalType.Hours) ? Convert.ToInt32(Math.Ceiling(24 / axis.Increment)) : axis.IntervalType == IntervalType.Minutes ? Convert.ToInt32(Math.Ceiling(24 * 60 / axis.Increment)) : 1;
            }
            else if (axis.ShowLabelOn == LabelType.Hours)
            {
                startDate = new DateTime(1970, 1, 1);
                // The minute is read without ToLocalTime. Only a minutes axis uses the minutes
                // left in the hour, so minute 15 gives 45, divided by Increment and rounded up.
                var hour = startDate.AddMilliseconds(interval).Minute;
                returnvalue = (axis.IntervalType == IntervalType.Minutes) ? Convert.ToInt32(Math.Ceiling((60 - hour) / axis.Increment)) : 1;
            }

            return returnvalue;
        }

        /* To get the date time interval */
        internal static string GetLabelsFormat(string labelFormat, double dateValue)
        {
            // Only an empty format falls back to "MMM d". A null format takes the first branch,
            // where ToString(null) uses the general format.
            if (labelFormat != string.Empty)
            {
                var dateLabels = new DateTime(1970, 1, 1);
                dateLabels = dateLabels.AddMilliseconds(dateValue);
                dateLabels = dateLabels.ToLocalTime();
                return dateLabels.ToString(labelFormat);
            }
            else
            {
                var dateLabels = new DateTime(1970, 1, 1);
                dateLabels = dateLabels.AddMilliseconds(dateValue);
                dateLabels = dateLabels.ToLocalTime();
                return dateLabels.ToString("MMM d");
            }
        }

        /* To get total label length */
        internal static int GetTotalLabelLength(double min, double max, HeatMapCommonAxis axis)
        {
            double returnValue = 0;
            var startDate = new DateTime(1970, 1, 1).AddMilliseconds(min);
            var endDate = new DateTime(1970, 1, 1).AddMilliseconds(max);
            switch (axis.IntervalType)
            {
                case Syncfusion.Blazor.HeatMap.IntervalType.Years:
                    // The year difference is divided by Increment, floored, and increased by one,
                    // so a difference of 5 with increment 2 gives floor(2.5) + 1 = 3.
                    returnValue = Math.Floor(Convert.ToDouble((endDate.Year - startDate.Year) / axis.Increment) + 1);
                    break;
                case Syncfusion.Blazor.HeatMap.IntervalType.Months:
                    double diff = Convert.ToDouble((endDate.Year - startDate.Year) * 12);
                    diff -= Convert.ToDouble(startDate.Month);
                    diff += Convert.ToDouble(endDate.Month);
                    // Going from month 3 to month 8 of one year gives a difference of 5, which is
                    // 6 labels at increment 1. A zero or negative difference yields 1.
                    returnValue = diff <= 0 ? 1 : Math.Floor((diff / axis.Increment) + 1);
                    break;
                case Syncfusion.Blazor.HeatMap.IntervalType.Days:
                    returnValue = Math.Floor(((endDate - startDate).TotalDays / axis.Increment) + 1);
                    break;
                case Syncfusion.Blazor.HeatMap.IntervalType.Hours:
                    // Hours and minutes divide by Increment after it is rounded to an integer,
                    // whereas days use the raw Increment. An unlisted type leaves the count at 0.
                    returnValue = Math.Floor((endDate - startDate).TotalHours / Convert.ToInt32(axis.Increment)) + 1;
                    break;
                case Syncfusion.Blazor.HeatMap.IntervalType.Minutes:
                    returnValue = Math.Floor((endDate - startDate).TotalMinutes / Convert.ToInt32(axis.Increment)) + 1;
                    break;
            }

            return Convert.ToInt32(returnValue);
        }

        /* To get date time interval */
        internal static List<int> GetDateTimeAxisInterval()
        {
            // Returns the shared list itself, not a copy. GetNumericLabels assigns a new list on
            // each date-time pass, so an earlier reference keeps the older counts.
            return DateTimeAxisLabelInterval;
        }

        /* To get heat map theme styles */
        internal static ThemeStyle GetHeatMapThemeStyles(string theme)
        {
            ThemeStyle style = new ThemeStyle();

            // Theme names are matched as exact strings. Both high-contrast names share one style,
            // the three dark themes share another, Bootstrap4 has its own, and every other name,
            // including Material, gets the default light style.
            switch (theme)
            {
                case "HighContrastLight":
                case "HighContrast":
                    style.HeatMapTitle = "#ffffff";
                    style.AxisTitle = "#ffffff";
                    style.AxisLabel = "#ffffff";
                    style.CellBorder = "#EEEEEE";
                    style.CellTextColor = "#000000";
                    style.ToggledColor = "#000000";
                    style.EmptyCellColor = "#EEEEEE";
                    style.LegendLabel = "#ffffff";
                    style.Background = "#000000";
                    break;

                case "MaterialDark":
                case "FabricDark":
                case "BootstrapDark":
                    style.HeatMapTitle = "#ffffff";
                    style.AxisTitle = "#ffffff";
                    style.AxisLabel = "#DADADA";
                    style.CellBorder = "#EEEEEE";
                    style.Background = "#000000";
                    style.CellTextColor = "#000000";
                    style.ToggledColor = "#000000";
                    style.EmptyCellColor = "#EEEEEE";
                    style.LegendLabel = "#ffffff";
                    break;
                case "Bootstrap4":
                    style.HeatMapTitle = "#212529";
                    style.AxisTitle = "#212529";
                    style.AxisLabel = "#212529";
                    style.CellBorder = "#E9ECEF";
                    style.Background = "#FFFFFF";
                    style.CellTextColor = "#212529";
                    style.ToggledColor = "#ffffff";
                    style.EmptyCellColor = "#E9ECEF";
                    style.LegendLabel = "#212529";
                    break;
                default:
                    style.HeatMapTitle = "#424242";
                    style.AxisTitle = "#424242";
                    style.AxisLabel = "#686868";
                    style.CellBorder = "#EEEEEE";
                    style.CellTextColor = "#000000";
                    style.ToggledColor = "#ffffff";
                    style.Background = "#FFFFFF";
                    style.EmptyCellColor = "#EEEEEE";
                    style.LegendLabel = "#353535";
                    break;
            }

            // The resolved style also replaces the static HeatmapThemeStyle, so the last theme
            // resolved is what readers of that property see.
            HeatmapThemeStyle = style;
            return style;
        }
    }
}
