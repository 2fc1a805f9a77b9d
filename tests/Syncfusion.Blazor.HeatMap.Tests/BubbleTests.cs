/*
 * Checks the three bubble kinds of cell. Size bubbles grow their radius with the value and share
 * one fill. Colour bubbles take their fill from a mapped field, keep one radius and add a gradient
 * legend. Sector bubbles draw arcs that sweep in proportion to the value. Each test renders
 * through RenderHeatMap, then reads circle or path attributes from the markup, and reads the
 * tooltip from the recorded renderTooltip script call.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class BubbleTests : HeatMapTestBase
    {
        /// <summary>
        /// Cell-adaptor record whose Female property is mapped to bubble size and Male to bubble
        /// colour in the colour test.
        /// </summary>
        public class BubbleRecord
        {
            public string Region { get; set; }

            public string Quarter { get; set; }

            public double Female { get; set; }

            public double Male { get; set; }
        }

        [Fact]
        public void SizeBubblesGrowWithTheirValues()
        {
            // The array is indexed [x, y], so cell A|P holds 0, A|Q holds 50, B|P holds 100 and
            // B|Q holds 25, giving a range of 0 to 100.
            var cut = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, new double[,] { { 0, 50 }, { 100, 25 } })
                .AddChildContent<HeatMapCellSettings>(c => c.Add(s => s.TileType, CellType.Bubble).Add(s => s.BubbleType, BubbleType.Size)));

            // Drawn top row first: 50, 25, then 0, 100.
            var radii = cut.FindAll("circle").Select(circle => Number(circle, "r")).ToList();
            // The minimum, 0, gets no radius at all.
            Assert.Equal(0, radii[2]);
            // The radius is linear in the value across the range: 50 is half of 0..100, so its
            // radius is half that of 100. The third argument compares to 6 decimal places.
            Assert.Equal(radii[3] / 2, radii[0], 6);
            Assert.Equal(radii[3] / 4, radii[1], 6);
            // In size mode the value shows only in the radius, so one fill serves every bubble.
            Assert.Single(cut.FindAll("circle").Select(c => c.GetAttribute("fill")).Distinct());

            // When every value is the same, each one is the largest.
            var flat = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, new double[,] { { 5, 5 }, { 5, 5 } })
                .AddChildContent<HeatMapCellSettings>(c => c.Add(s => s.TileType, CellType.Bubble).Add(s => s.BubbleType, BubbleType.Size)));
            // This is the same 2x2 grid at the same measured size, so the largest radius from the
            // first render is the expected one here.
            Assert.All(flat.FindAll("circle"), circle => Assert.Equal(radii[3], Number(circle, "r"), 6));
        }

        [Fact]
        public async Task ColorBubblesTakeTheirColorFromTheMappedField()
        {
            // Both records fall in row P. Female sets the size and Male the colour, and the two
            // fields deliberately disagree.
            var data = new List<BubbleRecord>
            {
                new() { Region = "A", Quarter = "P", Female = 9, Male = 0 }, new() { Region = "B", Quarter = "P", Female = 1, Male = 10 },
            };
            var cut = this.RenderHeatMap<List<BubbleRecord>>(p => p
                .Add(h => h.DataSource, data)
                .AddChildContent<HeatMapDataSourceSettings>(s => s
                    .Add(d => d.IsJsonData, true).Add(d => d.AdaptorType, AdaptorType.Cell)
                    .Add(d => d.XDataMapping, "Region").Add(d => d.YDataMapping, "Quarter")
                    .AddChildContent<HeatMapBubbleDataMapping>(m => m.Add(b => b.Size, "Female").Add(b => b.Color, "Male")))
                .AddChildContent<HeatMapCellSettings>(c => c.Add(s => s.TileType, CellType.Bubble).Add(s => s.BubbleType, BubbleType.Color))
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, new[] { "A", "B" }))
                .AddChildContent<HeatMapYAxis>(a => a.Add(y => y.Labels, new[] { "P" })));

            var circles = cut.FindAll("circle");
            // Male 0 and 10 are the colour field's minimum and maximum, so the two bubbles take
            // the two ends of the colour scale.
            Assert.Equal(new[] { "#BEE7EE", "#4CA1AF" }, circles.Select(c => c.GetAttribute("fill")));
            // Female differs (9 against 1), yet the radii match, because in colour mode size is
            // not driven by the value.
            Assert.Equal(Number(circles[0], "r"), Number(circles[1], "r"));
            // A colour bubble needs a colour scale, so the gradient legend is drawn.
            Assert.NotNull(cut.Find("[id$='_Gradient_Legend']"));

            // The tooltip names the bubble under the mouse.
            var second = circles[1];
            // With Origin at 0,0, client coordinates equal svg coordinates, so the bubble's centre
            // can be passed as-is.
            var x = Number(second, "cx");
            var y = Number(second, "cy");
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseMove(new HeatMapMouseEventArgs { ClientX = x, ClientY = y }, Origin));
            // Argument 3 of renderTooltip is the RectModel of the cell under the pointer.
            var rect = (RectModel)this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Last().Arguments[3];
            Assert.Equal(second.Id, rect.ID);
            // The value shown is the colour field, Male = 10, not the size field Female = 1.
            Assert.Equal("B | P: 10", rect.DisplayText);
        }

        [Fact]
        public void SectorBubblesSweepByTheirValues()
        {
            // Drawn top row first, the values are 25, 50, then 0, 100, over a range of 0 to 100.
            var cut = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, new double[,] { { 0, 25 }, { 100, 50 } })
                .AddChildContent<HeatMapCellSettings>(c => c.Add(s => s.TileType, CellType.Bubble).Add(s => s.BubbleType, BubbleType.Sector)));

            // The filled sector of 25% of the range runs from twelve o'clock a quarter turn clockwise, that of 50% half a turn.
            var filled = cut.FindAll("path[id*='_HeatMapRect_']").Where(path => !path.Id.Contains("Unfilled")).Select(path => path.GetAttribute("d").Split(' ')).ToList();
            // Sector bubbles are drawn as paths only, with no circle elements.
            Assert.Empty(cut.FindAll("circle"));
            // The d tokens follow SVG path syntax: 1 is the start x, 6 the arc command, 7 its
            // radius, 10 the large-arc flag and 12 the arc's end x.
            Assert.Equal("A", filled[0][6]);
            double centreX = double.Parse(filled[0][1], CultureInfo.InvariantCulture);
            double radius = double.Parse(filled[0][7], CultureInfo.InvariantCulture);
            // A quarter turn (25) is under half a circle, so the large-arc flag is 0, and the end
            // point lies one radius right of the centre, at three o'clock.
            Assert.Equal("0", filled[0][10]);
            Assert.Equal(centreX + radius, double.Parse(filled[0][12], CultureInfo.InvariantCulture), 1);
            // At half a turn (50) the flag is 1, and the arc ends at six o'clock, straight below
            // its start, so the x coordinates match.
            Assert.Equal("1", filled[1][10]);
            Assert.Equal(double.Parse(filled[1][1], CultureInfo.InvariantCulture), double.Parse(filled[1][12], CultureInfo.InvariantCulture), 1);

            // The largest value fills its whole circle: nothing is left unfilled over it.
            Assert.Equal(3, cut.FindAll("path[id*='_HeatMapRect_Unfilled']").Count);

            // When every value is the same, each one fills its circle.
            var flat = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, new double[,] { { 5, 5 }, { 5, 5 } })
                .AddChildContent<HeatMapCellSettings>(c => c.Add(s => s.TileType, CellType.Bubble).Add(s => s.BubbleType, BubbleType.Sector)));
            // Four paths for four cells shows there is one filled sector per cell and no unfilled
            // partner.
            Assert.Equal(4, flat.FindAll("path[id*='_HeatMapRect_']").Count);
            Assert.Empty(flat.FindAll("path[id*='_HeatMapRect_Unfilled']"));
        }
    }
}
