/*
 * Turns a heat map's data source into a nullable grid of cell values and stores it on the owning
 * heat map, together with the grid size and the minimum and maximum value. Values are read into an
 * [x, y] grid from a two-dimensional array, from enumerable rows, or from records matched against
 * the axis labels. The grid is then transposed into [row, column] order with rows flipped. Axis
 * inversion is applied afterwards and tracked, so that a later call can reapply inversion without
 * reading the data again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Syncfusion.Blazor.Data;

namespace Syncfusion.Blazor.HeatMap.Internal
{
    /// <summary>
    /// Reads the heat map's data source into the cell values that the heat map draws.
    /// </summary>
    /// <typeparam name="TValue">Represents the type of the data source.</typeparam>
    internal class DataSource<TValue>
    {
        /// <summary>
        /// The heat map that supplies the axes and settings and receives the processed grid, its
        /// size and its value range.
        /// </summary>
        private SfHeatMap<TValue> parent;

        /// <summary>
        /// Whether the stored grid is currently reversed along X, compared with the axis setting so
        /// that reversal happens only on a change.
        /// </summary>
        private bool isXInversed;

        private bool isYInversed;

        /// <summary>
        /// Initializes the module for the heat map.
        /// </summary>
        /// <param name="sfHeatMap">The heat map.</param>
        internal DataSource(SfHeatMap<TValue> sfHeatMap)
        {
            this.parent = sfHeatMap;
        }

        /// <summary>
        /// Reads the data source into the cell values, their counts and their range.
        /// The values are stored by [row, column]: row 0 is drawn at the top and holds the last Y label's values.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        internal void DataProcessing(TValue dataSource)
        {
            double?[,] cellValues = this.GetCellValues(dataSource);
            int xLength = cellValues.GetLength(0);
            int yLength = cellValues.GetLength(1);
            double?[,] completeData = new double?[yLength, xLength];
            List<double> values = new List<double>();
            for (int x = 0; x < xLength; x++)
            {
                for (int y = 0; y < yLength; y++)
                {
                    // Rows are flipped. With yLength 3, y = 0 lands in row 2, so the first Y index
                    // ends up in the bottom row.
                    completeData[yLength - 1 - y, x] = cellValues[x, y];
                    if (cellValues[x, y].HasValue)
                    {
                        values.Add(cellValues[x, y].Value);
                    }
                }
            }

            this.parent.XAxisCellLength = xLength;
            this.parent.YAxisCellLength = yLength;
            // Only non-null cells count toward the range. A grid with no values gets 0 for both
            // minimum and maximum.
            this.parent.DataSourceMinValue = values.Count > 0 ? values.Min() : 0;
            this.parent.DataSourceMaxValue = values.Count > 0 ? values.Max() : 0;
            this.parent.CompleteDataSource = completeData;
            // The new grid is unreversed, so both flags are reset before the current axis settings
            // are applied.
            this.isXInversed = false;
            this.isYInversed = false;
            this.InversingData();
        }

        /// <summary>
        /// Reverses the cell values along each axis whose inversion differs from how the values are arranged.
        /// </summary>
        internal void InversingData()
        {
            // The stored grid is replaced only when the axis setting differs from the recorded
            // state. Recording the new state makes a repeated call with unchanged axes do nothing.
            if (this.isXInversed != this.parent.XAxis.IsInversed)
            {
                this.parent.CompleteDataSource = HeatMapHelper.ReverseXData(this.parent.CompleteDataSource, this.parent.XAxisCellLength, this.parent.YAxisCellLength);
                this.isXInversed = this.parent.XAxis.IsInversed;
            }

            if (this.isYInversed != this.parent.YAxis.IsInversed)
            {
                this.parent.CompleteDataSource = HeatMapHelper.ReverseTwoDimensionalData(this.parent.CompleteDataSource, this.parent.XAxisCellLength, this.parent.YAxisCellLength);
                this.isYInversed = this.parent.YAxis.IsInversed;
            }
        }

        /* To read the value of each cell by its [x, y] index */
        private double?[,] GetCellValues(TValue dataSource)
        {
            HeatMapDataSourceSettings settings = this.parent.DataSourceSettings;
            // For a two-dimensional array, dimension 0 gives the X index and dimension 1 gives the
            // Y index.
            if (dataSource is Array array && array.Rank == 2)
            {
                double?[,] arrayValues = new double?[array.GetLength(0), array.GetLength(1)];
                for (int x = 0; x < array.GetLength(0); x++)
                {
                    for (int y = 0; y < array.GetLength(1); y++)
                    {
                        arrayValues[x, y] = ToValue(array.GetValue(x, y));
                    }
                }

                return arrayValues;
            }

            // A null or non-enumerable source becomes an empty list, which yields an empty grid.
            List<object> records = (dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            if (!settings.IsJsonData)
            {
                // Each record must itself be enumerable. It is read as a list of cells.
                List<List<object>> rows = records.Select(record => ((IEnumerable)record).Cast<object>().ToList()).ToList();
                if (settings.AdaptorType == AdaptorType.Cell)
                {
                    // In cell form each row is [x, y, value]. The grid is as wide as the larger of
                    // the label count and the largest index plus one, so with 3 X labels and a
                    // largest x of 4 it has 5 columns.
                    int xLength = Math.Max(this.parent.XAxis.Labels?.Length ?? 0, rows.Count > 0 ? rows.Max(row => Convert.ToInt32(row[0], CultureInfo.InvariantCulture)) + 1 : 0);
                    int yLength = Math.Max(this.parent.YAxis.Labels?.Length ?? 0, rows.Count > 0 ? rows.Max(row => Convert.ToInt32(row[1], CultureInfo.InvariantCulture)) + 1 : 0);
                    double?[,] cellValues = new double?[xLength, yLength];
                    foreach (List<object> row in rows)
                    {
                        // If two rows give the same x and y, the later row overwrites the earlier
                        // one.
                        cellValues[Convert.ToInt32(row[0], CultureInfo.InvariantCulture), Convert.ToInt32(row[1], CultureInfo.InvariantCulture)] = ToValue(row[2]);
                    }

                    return cellValues;
                }

                // Each row is one X entry. The grid is as tall as the longest row, so cells past
                // the end of a shorter row stay null.
                double?[,] jaggedValues = new double?[rows.Count, rows.Count > 0 ? rows.Max(row => row.Count) : 0];
                for (int x = 0; x < rows.Count; x++)
                {
                    for (int y = 0; y < rows[x].Count; y++)
                    {
                        jaggedValues[x, y] = ToValue(rows[x][y]);
                    }
                }

                return jaggedValues;
            }

            string[] xLabels = this.parent.XAxis.Labels ?? Array.Empty<string>();
            string[] yLabels = this.parent.YAxis.Labels ?? Array.Empty<string>();
            // For record data the grid size comes only from the label counts.
            double?[,] jsonValues = new double?[xLabels.Length, yLabels.Length];
            string valueMapping = settings.ValueMapping;
            if (settings.BubbleDataMapping != null && this.parent.CellSettings.TileType == CellType.Bubble)
            {
                // For bubble tiles with a bubble mapping, the value is read from the colour field
                // or the size field, depending on the bubble type.
                valueMapping = this.parent.CellSettings.BubbleType == BubbleType.Color ? settings.BubbleDataMapping.Color : settings.BubbleDataMapping.Size;
            }

            foreach (object record in records)
            {
                int x = HeatMapHelper.GetLabelsIndexValue(xLabels, Convert.ToString(DataUtil.GetObject(settings.XDataMapping, record), CultureInfo.InvariantCulture));
                if (settings.AdaptorType == AdaptorType.Table)
                {
                    // In table form each Y label is used as the field name whose value fills that
                    // row. A negative X index means the record is skipped.
                    for (int y = 0; x >= 0 && y < yLabels.Length; y++)
                    {
                        jsonValues[x, y] = ToValue(DataUtil.GetObject(yLabels[y], record));
                    }
                }
                else
                {
                    // Records whose X or Y label index is negative are skipped. A later record
                    // with the same label pair overwrites the earlier one.
                    int y = HeatMapHelper.GetLabelsIndexValue(yLabels, Convert.ToString(DataUtil.GetObject(settings.YDataMapping, record), CultureInfo.InvariantCulture));
                    if (x >= 0 && y >= 0)
                    {
                        jsonValues[x, y] = ToValue(DataUtil.GetObject(valueMapping, record));
                    }
                }
            }

            return jsonValues;
        }

        /* To convert a data value into a cell value */
        private static double? ToValue(object value)
        {
            // Conversion uses the invariant culture, so the string "1.5" parses the same whatever
            // the current culture is. Values that cannot be converted throw.
            return value == null ? null : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
