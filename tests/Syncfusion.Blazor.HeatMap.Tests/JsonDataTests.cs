/*
 * Checks that each kind of data source puts each value under its own labels: cell records, table
 * records, plain cell arrays, and a jagged array with inversed axes. Every test compares the cell
 * label texts, in drawn order, with the expected values. DrawnValues is shared by the tests that
 * use the same data.
 */
using System.Collections.Generic;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class JsonDataTests : HeatMapTestBase
    {
        private static readonly string[] XLabels = { "A", "B", "C" };

        private static readonly string[] YLabels = { "P", "Q" };

        // The values of { { 1, 2 }, { 3, 4 }, { 5, 9 } } indexed [x, y], drawn top row first.
        private static readonly string[] DrawnValues = { "2", "4", "9", "1", "3", "5" };

        /// <summary>
        /// One record per cell, placed by XDataMapping, YDataMapping and ValueMapping.
        /// </summary>
        public class CellRecord
        {
            public string Region { get; set; }

            public string Quarter { get; set; }

            public double Sales { get; set; }
        }

        /// <summary>
        /// One record per X label. No Y or value mapping is given, and the properties P and Q have
        /// the same names as the Y labels.
        /// </summary>
        public class TableRecord
        {
            public string Region { get; set; }

            public double P { get; set; }

            public double Q { get; set; }
        }

        [Fact]
        public void CellRecordsAreDrawnUnderTheirLabels()
        {
            // The records are out of order, so placement must come from the labels and not from
            // list position.
            var data = new List<CellRecord>
            {
                new() { Region = "C", Quarter = "Q", Sales = 9 }, new() { Region = "A", Quarter = "P", Sales = 1 },
                new() { Region = "A", Quarter = "Q", Sales = 2 }, new() { Region = "B", Quarter = "P", Sales = 3 },
                new() { Region = "B", Quarter = "Q", Sales = 4 }, new() { Region = "C", Quarter = "P", Sales = 5 },
            };
            var cut = this.RenderHeatMap<List<CellRecord>>(p => p
                .Add(h => h.DataSource, data)
                .AddChildContent<HeatMapDataSourceSettings>(s => s
                    .Add(d => d.IsJsonData, true).Add(d => d.AdaptorType, AdaptorType.Cell)
                    .Add(d => d.XDataMapping, "Region").Add(d => d.YDataMapping, "Quarter").Add(d => d.ValueMapping, "Sales"))
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, XLabels))
                .AddChildContent<HeatMapYAxis>(a => a.Add(y => y.Labels, YLabels)));

            Assert.Equal(DrawnValues, Texts(cut, "_HeatMapRectLabels_"));
            Assert.Equal(XLabels, Texts(cut, "_XAxis_Label"));
        }

        [Fact]
        public void TableRecordsAreDrawnUnderTheirLabels()
        {
            // Again out of order; B is listed first but must still be drawn in column B.
            var data = new List<TableRecord>
            {
                new() { Region = "B", P = 3, Q = 4 }, new() { Region = "A", P = 1, Q = 2 }, new() { Region = "C", P = 5, Q = 9 },
            };
            var cut = this.RenderHeatMap<List<TableRecord>>(p => p
                .Add(h => h.DataSource, data)
                .AddChildContent<HeatMapDataSourceSettings>(s => s
                    .Add(d => d.IsJsonData, true).Add(d => d.AdaptorType, AdaptorType.Table).Add(d => d.XDataMapping, "Region"))
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, XLabels))
                .AddChildContent<HeatMapYAxis>(a => a.Add(y => y.Labels, YLabels)));

            Assert.Equal(DrawnValues, Texts(cut, "_HeatMapRectLabels_"));
        }

        [Fact]
        public void CellArraysWithoutJsonAreDrawnByTheirIndexes()
        {
            // Each array is [x index, y index, value]: {2,1,9} is C|Q=9, {0,0,1} is A|P=1 and
            // {0,1,2} is A|Q=2.
            var data = new List<double[]> { new double[] { 2, 1, 9 }, new double[] { 0, 0, 1 }, new double[] { 0, 1, 2 } };
            var cut = this.RenderHeatMap<List<double[]>>(p => p
                .Add(h => h.DataSource, data)
                .AddChildContent<HeatMapDataSourceSettings>(s => s.Add(d => d.AdaptorType, AdaptorType.Cell))
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, XLabels)));

            // Drawn top row first: A|Q 2, B|Q none, C|Q 9, then A|P 1, B|P none, C|P none. Cells
            // with no entry get an empty label.
            Assert.Equal(new[] { "2", string.Empty, "9", "1", string.Empty, string.Empty }, Texts(cut, "_HeatMapRectLabels_"));
        }

        [Fact]
        public void InversedAxesKeepTheValuesUnderTheirLabels()
        {
            // The jagged array is indexed [x][y] and holds the same values as DrawnValues.
            double[][] data = { new double[] { 1, 2 }, new double[] { 3, 4 }, new double[] { 5, 9 } };
            var cut = this.RenderHeatMap<double[][]>(p => p
                .Add(h => h.DataSource, data)
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, XLabels).Add(x => x.IsInversed, true))
                .AddChildContent<HeatMapYAxis>(a => a.Add(y => y.Labels, YLabels)));

            Assert.Equal(new[] { "C", "B", "A" }, Texts(cut, "_XAxis_Label"));
            // The columns are reversed in both rows: top row Q is 9, 4, 2 and bottom row P is 5,
            // 3, 1.
            Assert.Equal(new[] { "9", "4", "2", "5", "3", "1" }, Texts(cut, "_HeatMapRectLabels_"));

            // Turning the Y axis over after the first render: its first label's row moves to the top.
            cut.FindComponent<HeatMapYAxis>().Render(a => a.Add(y => y.IsInversed, true));
            Assert.Equal(new[] { "P", "Q" }, Texts(cut, "_YAxis_Label"));
            // Row P (5, 3, 1) is now on top, and the X axis stays inversed.
            Assert.Equal(new[] { "5", "3", "1", "9", "4", "2" }, Texts(cut, "_HeatMapRectLabels_"));
        }
    }
}
