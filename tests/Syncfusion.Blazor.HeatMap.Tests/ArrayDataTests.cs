using System.Linq;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class ArrayDataTests : HeatMapTestBase
    {
        [Fact]
        public void TwoDimensionalArrayDrawsATilePerValueWithLabelsInOrder()
        {
            // Indexed [x, y]: X "A" holds 1 (Y "P") and 2 (Y "Q"). The label "D" has no column and is not drawn.
            object[,] data = { { 1, 2 }, { null, 4 }, { 5, 9 } };
            var cut = this.RenderHeatMap<object[,]>(p => p
                .Add(h => h.DataSource, data)
                .AddChildContent<HeatMapTitleSettings>(t => t.Add(s => s.Text, "Sales"))
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, new[] { "A", "B", "C", "D" }))
                .AddChildContent<HeatMapYAxis>(a => a.Add(y => y.Labels, new[] { "P", "Q" })));

            var cells = Cells(cut);
            Assert.Equal(6, cells.Count);

            // Row 0 is drawn at the top and holds the last Y label's values: 2, 4, 9 then 1, null, 5.
            Assert.Equal(new[] { "2", "4", "9", "1", string.Empty, "5" }, Texts(cut, "_HeatMapRectLabels_"));
            Assert.Equal("#4CA1AF", cells[2].GetAttribute("fill"));
            Assert.Equal("#BEE7EE", cells[3].GetAttribute("fill"));
            Assert.Equal("#EEEEEE", cells[4].GetAttribute("fill"));
            Assert.Equal(new[] { "A", "B", "C" }, Texts(cut, "_XAxis_Label"));
            Assert.Equal(new[] { "Q", "P" }, Texts(cut, "_YAxis_Label"));
            Assert.Equal("Sales", cut.Find("text[id$='_HeatmapTitle']").TextContent);
            Assert.Contains("licence", cut.Find(".sf-license-notice").TextContent);
        }

        [Fact]
        public void XLabelsBuiltAnewOnEachRenderDrawOnce()
        {
            // Labels written inline in the tag: each render of the child content builds a new array with the same items.
            // From the 20th render on, the same array is handed on, so a heatmap that redraws for each new array stops.
            var renders = 0;
            var lastLabels = new[] { "A", "B", "C" };
            var cut = this.RenderHeatMap<int[,]>(p => p
                .Add(h => h.DataSource, new[,] { { 1, 2 }, { 3, 4 }, { 5, 6 } })
                .AddChildContent(builder =>
                {
                    builder.OpenComponent<HeatMapXAxis>(0);
                    builder.AddAttribute(1, nameof(HeatMapXAxis.Labels), ++renders < 20 ? new[] { "A", "B", "C" } : lastLabels);
                    builder.CloseComponent();
                }));

            Assert.True(renders < 20, $"The heatmap redrew {renders} times.");
            Assert.Equal(6, Cells(cut).Count);
            Assert.Equal(new[] { "A", "B", "C" }, Texts(cut, "_XAxis_Label"));
        }
    }
}
