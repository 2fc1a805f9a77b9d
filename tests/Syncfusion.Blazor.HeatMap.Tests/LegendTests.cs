/*
 * Tests the legend and the palette. It covers gradient stops and labels placed from palette
 * values, colour interpolation from short hex, named and rgba colours, palette values spread over
 * the data, label contrast, toggling fixed ranges and a hidden legend. Data is a shared 3x2 grid.
 * Gradient builds a three-stop palette with a bottom legend titled "Sales".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class LegendTests : HeatMapTestBase
    {
        /// <summary>
        /// Indexed [x, y]: drawn top row first as 20, 45, 100, then 10, 40, 70. The minimum is 10
        /// and the maximum 100.
        /// </summary>
        private static readonly double[,] Data = { { 10, 20 }, { 40, 45 }, { 70, 100 } };

        /// <summary>
        /// Adds one HeatMapPalette entry with the given value and colour.
        /// </summary>
        private static void Palette(ComponentParameterCollectionBuilder<HeatMapPalettes> palettes, double value, string color)
        {
            palettes.AddChildContent<HeatMapPalette>(p => p.Add(c => c.Value, value).Add(c => c.Color, color));
        }

        /// <summary>
        /// The stops sit at 10, 55 and 100. 55 is midway between the data's minimum and maximum, so
        /// the middle stop lands at 50%.
        /// </summary>
        private static Action<ComponentParameterCollectionBuilder<SfHeatMap<double[,]>>> Gradient(string first, string middle)
        {
            return p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapPaletteSettings>(s => s.AddChildContent<HeatMapPalettes>(palettes =>
                {
                    Palette(palettes, 10, first);
                    Palette(palettes, 55, middle);
                    Palette(palettes, 100, "#355C7D");
                }))
                .AddChildContent<HeatMapLegendSettings>(l => l.Add(s => s.Position, LegendPosition.Bottom).AddChildContent<HeatMapLegendTitle>(t => t.Add(x => x.Text, "Sales")));
        }

        [Fact]
        public async Task GradientLegendShowsThePaletteStopsAndLabels()
        {
            var cut = this.RenderHeatMap(Gradient("#C06C84", "#6C5B7B"));

            var stops = cut.FindAll("linearGradient stop");
            // Offset = (value − 10) / (100 − 10), giving 0%, 50% and 100%.
            Assert.Equal(new[] { "0%", "50%", "100%" }, stops.Select(s => s.GetAttribute("offset")));
            Assert.Equal(new[] { "#C06C84", "#6C5B7B", "#355C7D" }, stops.Select(s => s.GetAttribute("stop-color")));
            Assert.Equal(new[] { "10", "55", "100" }, Texts(cut, "_Legend_Label"));
            Assert.Equal("100%", cut.Find("linearGradient").GetAttribute("x2"));
            // Cells 2 and 3 hold 100 and 10, the two ends, so they take the last and the first
            // colour exactly.
            Assert.Equal(new[] { "#355C7D", "#C06C84" }, new[] { Cells(cut)[2].GetAttribute("fill"), Cells(cut)[3].GetAttribute("fill") });

            // The title starts at the middle of the legend, and the legend is clipped to its bounds.
            var bound = cut.Find("[id$='_LegendBound']");
            Assert.Equal(Number(bound, "x") + (Number(bound, "width") / 2), Number(cut.Find("[id$='_legendTitle']"), "x"), 6);
            Assert.Equal("clip-path:url(#" + cut.Instance.ID + "_clipPath)", cut.Find("[id$=' _Heatmap_Legend']").GetAttribute("style"));

            // A refresh keeps the legend's room, and labels hidden after the first render are taken away.
            double cellsBottom = Cells(cut).Max(c => Number(c, "y") + Number(c, "height"));
            await cut.InvokeAsync(() => cut.Instance.RefreshBound());
            Assert.Equal(cellsBottom, Cells(cut).Max(c => Number(c, "y") + Number(c, "height")));
            // Re-renders only the legend settings component with ShowLabel set to false.
            cut.FindComponent<HeatMapLegendSettings>().Render(l => l.Add(s => s.ShowLabel, false));
            Assert.Empty(Texts(cut, "_Legend_Label"));

            // Palette colours may be three-digit hex, named or rgba(): 40 lies two thirds of the way from #abc to red.
            var shortColours = this.RenderHeatMap(Gradient("#abc", "red"));
            // Cell 4 holds 40, which is (40−10)/(55−10) = 2/3 of the way from #abc (#AABBCC) to
            // red. Per channel: 170+85·2/3 ≈ 227 = E3, 187/3 ≈ 62 = 3E, 204/3 = 68 = 44.
            Assert.Equal("#E33E44", Cells(shortColours)[4].GetAttribute("fill"));
            var rgba = this.RenderHeatMap(Gradient("rgba(170, 187, 204, 0.5)", "red"));
            // The same RGB as #abc gives the same fill, so the alpha does not change the cell
            // colour.
            Assert.Equal("#E33E44", Cells(rgba)[4].GetAttribute("fill"));
        }

        [Fact]
        public async Task PaletteValuesLeftOutAreSpreadOverTheData()
        {
            // Only the last palette entry has a value, so all of them are spread from the data's minimum to its maximum.
            var partial = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapPaletteSettings>(s => s.AddChildContent<HeatMapPalettes>(palettes =>
                {
                    palettes.AddChildContent<HeatMapPalette>(c => c.Add(x => x.Color, "#C06C84"));
                    palettes.AddChildContent<HeatMapPalette>(c => c.Add(x => x.Color, "#6C5B7B"));
                    Palette(palettes, 80, "#355C7D");
                })));
            // The labels come out as 10, 55 and 100: spread evenly over the data range and not
            // placed at the given 80.
            Assert.Equal(new[] { "10", "55", "100" }, Texts(partial, "_Legend_Label"));
            Assert.Equal(new[] { "#355C7D", "#C06C84" }, new[] { Cells(partial)[2].GetAttribute("fill"), Cells(partial)[3].GetAttribute("fill") });

            // When every value is the same, the stops, the labels and the hovered cell's pointer all sit at the legend's start.
            var flat = this.RenderHeatMap<double[,]>(p => p.Add(h => h.DataSource, new double[,] { { 5, 5 }, { 5, 5 } }));
            // A zero range puts every offset at 0%.
            Assert.All(flat.FindAll("linearGradient stop"), stop => Assert.Equal("0%", stop.GetAttribute("offset")));
            double top = Number(flat.Find("[id$='_LegendBound']"), "y");
            Assert.All(flat.FindAll("text[id*='_Legend_Label']"), label => Assert.Equal(top, Number(label, "y")));
            var cell = Cells(flat)[0];
            // Hovers one pixel inside the first cell's corner.
            await flat.InvokeAsync(() => flat.Instance.HeatMapMouseMove(new HeatMapMouseEventArgs { ClientX = Number(cell, "x") + 1, ClientY = Number(cell, "y") + 1 }, Origin));
            // The third token of the pointer path's d is compared with the top of the legend
            // bound.
            Assert.Equal(top, double.Parse(flat.Find("path[id$='_Gradient_Pointer']").GetAttribute("d").Split(' ')[2], CultureInfo.InvariantCulture));
        }

        [Fact]
        public void CellLabelsContrastWithShortHexAndRgbaColours()
        {
            // Fixed ranges: values from 0 take yellow, and values from 50 take navy.
            var cut = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapPaletteSettings>(s => s.Add(x => x.Type, PaletteType.Fixed).AddChildContent<HeatMapPalettes>(palettes =>
                {
                    Palette(palettes, 0, "#ff0");
                    Palette(palettes, 50, "rgba(0, 0, 128, 0.5)");
                })));

            // Drawn top row first: 20, 45, 100, then 10, 40, 70.
            Assert.Equal(new[] { "black", "black", "white", "black", "black", "white" }, cut.FindAll("text[id*='_HeatMapRectLabels_']").Select(t => t.GetAttribute("fill")));
        }

        [Fact]
        public async Task ClickingAFixedLegendItemTogglesItsRange()
        {
            // Fixed ranges start at 0, 40 and 80, so 40 and 70 both take the middle colour.
            var cut = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapPaletteSettings>(s => s.Add(x => x.Type, PaletteType.Fixed).AddChildContent<HeatMapPalettes>(palettes =>
                {
                    Palette(palettes, 0, "#C06C84");
                    Palette(palettes, 40, "#6C5B7B");
                    Palette(palettes, 80, "#355C7D");
                })));

            // Drawn top row first: 20, 45, 100, then 10, 40, 70. 40 starts the second range.
            Assert.Equal(new[] { "#C06C84", "#6C5B7B", "#355C7D", "#C06C84", "#6C5B7B", "#6C5B7B" }, Cells(cut).Select(c => c.GetAttribute("fill")));
            // The item ending in list1 is the second one, the range starting at 40.
            var item = cut.Find("[id$='_legend_list1']");
            // Aims 5 pixels inside the item's corner, with Origin at 0,0.
            var click = new HeatMapMouseEventArgs
            {
                ClientX = Number(item, "x") + 5,
                ClientY = Number(item, "y") + 5,
            };

            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseClick(click, Origin));
            // The cells in the hidden range (45, 40, 70) turn white, and the legend item turns
            // grey.
            Assert.Equal(new[] { "#C06C84", "#ffffff", "#355C7D", "#C06C84", "#ffffff", "#ffffff" }, Cells(cut).Select(c => c.GetAttribute("fill")));
            Assert.Equal("#D3D3D3", cut.Find("[id$='_legend_list1']").GetAttribute("fill"));

            // A second click on the same item shows the range again, so 45 gets its colour back.
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseClick(click, Origin));
            Assert.Equal("#6C5B7B", Cells(cut)[1].GetAttribute("fill"));
        }

        [Fact]
        public void HiddenLegendIsNotDrawnAndGivesItsRoomToTheCells()
        {
            var cut = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapLegendSettings>(l => l.Add(s => s.Visible, false)));

            Assert.Empty(cut.FindAll("[id*='Legend']"));
            var last = Cells(cut).Last();
            double right = Number(last, "x") + Number(last, "width");
            // With no legend, the last cell's right edge reaches 590 of the 600-pixel width
            // measured in RenderHeatMap.
            Assert.Equal(590, right, 6);
        }
    }
}
