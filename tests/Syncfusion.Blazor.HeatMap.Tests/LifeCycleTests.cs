/*
 * Renders a heat map through the shared test base and checks the resulting SVG attributes across
 * its life cycle: theme colours, resizing, the order of its events, and redraws after parameters
 * change. Every test starts from the same 2×2 grid. Sizes and positions are read back through the
 * base class's Number, Cells and Texts helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class LifeCycleTests : HeatMapTestBase
    {
        /// <summary>
        /// A 2×2 grid that no test modifies, so all tests can share it.
        /// </summary>
        private static readonly double[,] Data = { { 1, 2 }, { 3, 4 } };

        [Fact]
        public void ThemesColourTheBackgroundAndLabels()
        {
            // Under MaterialDark, the border, the x-axis labels and the legend labels each take a
            // fixed colour, checked one by one.
            var dark = this.RenderHeatMap<double[,]>(p => p.Add(h => h.DataSource, Data).Add(h => h.Theme, HeatMapTheme.MaterialDark));
            Assert.Equal("#000000", dark.Find("[id$='_HeatmapBorder']").GetAttribute("fill"));
            Assert.Equal("#DADADA", dark.Find("text[id*='_XAxis_Label']").GetAttribute("fill"));
            Assert.Equal("#ffffff", dark.Find("text[id*='_Legend_Label']").GetAttribute("fill"));

            // Every theme but the default one has axis label colours of its own.
            foreach (HeatMapTheme theme in Enum.GetValues<HeatMapTheme>().Where(theme => theme != HeatMapTheme.Material))
            {
                var cut = this.RenderHeatMap<double[,]>(p => p.Add(h => h.DataSource, Data).Add(h => h.Theme, theme));
                // The assertion treats #686868 as the Material axis label colour, which any other
                // theme must differ from.
                Assert.NotEqual("#686868", cut.Find("text[id*='_XAxis_Label']").GetAttribute("fill"));
            }
        }

        [Fact]
        public async Task ResizingRedrawsAtTheNewSize()
        {
            var resized = new List<ResizeEventArgs>();
            var cut = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapEvents>(e => e.Add(x => x.Resized, resized.Add)));

            // The call goes through InvokeAsync so it runs on the renderer's dispatcher. After it,
            // the border must be 800 wide and the single Resized event must report a width change
            // from 600 to 800.
            await cut.InvokeAsync(() => cut.Instance.resizeBound(450, 800));
            Assert.Equal(800, Number(cut.Find("[id$='_HeatmapBorder']"), "width"));
            Assert.Equal((600d, 800d), (resized.Single().PreviousSize.Width, resized.Single().CurrentSize.Width));
            // The cells' right edge must pass 700, so the grid itself stretches along with the
            // border.
            Assert.True(Cells(cut).Max(c => Number(c, "x") + Number(c, "width")) > 700);
        }

        [Fact]
        public async Task EventsComeOnceEachInOrder()
        {
            var events = new List<string>();
            this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, Data)
                .AddChildContent<HeatMapEvents>(e => e
                    .Add(x => x.OnLoad, _ => events.Add("OnLoad"))
                    .Add(x => x.Loaded, _ => events.Add("Loaded"))
                    .Add(x => x.Created, _ => events.Add("Created"))
                    .Add(x => x.Destroyed, _ => events.Add("Destroyed"))));
            // Destroyed must not have fired while the component is still rendered.
            Assert.Equal(new[] { "OnLoad", "Loaded", "Created" }, events);

            // Disposing raises Destroyed exactly once and makes a single destroy call through JS
            // interop.
            await this.DisposeComponentsAsync();
            Assert.Equal(new[] { "OnLoad", "Loaded", "Created", "Destroyed" }, events);
            Assert.Single(this.JSInterop.Invocations["sfBlazor.HeatMap.destroy"]);
        }

        [Fact]
        public void ChangesAfterTheFirstRenderRedraw()
        {
            var cut = this.RenderHeatMap<double[,]>(p => p.Add(h => h.DataSource, Data));

            cut.Render(p => p.Add(h => h.DataSource, new double[,] { { 10, 20 }, { 30, 99 } }));
            // Labels come out as data[0,1], data[1,1], data[0,0], data[1,0], so cell 1 holds the
            // new maximum, 99.
            Assert.Equal(new[] { "20", "99", "10", "30" }, Texts(cut, "_HeatMapRectLabels_"));
            Assert.Equal("#4CA1AF", Cells(cut)[1].GetAttribute("fill"));
            // The legend's last label follows the new maximum of 99.
            Assert.Equal("99", Texts(cut, "_Legend_Label").Last());

            // A new width keeps the height and the legend's room.
            cut.Render(p => p.Add(h => h.Width, "500px"));
            Assert.Equal((500d, 450d), (Number(cut.Find("[id$='_HeatmapBorder']"), "width"), Number(cut.Find("[id$='_HeatmapBorder']"), "height")));
            // The cells must end left of the gradient legend, and the legend must start inside the
            // 500 px width.
            double cellsRight = Cells(cut).Max(c => Number(c, "x") + Number(c, "width"));
            Assert.True(cellsRight < Number(cut.Find("[id$='_Gradient_Legend']"), "x"));
            Assert.True(Number(cut.Find("[id$='_Gradient_Legend']"), "x") < 500);
        }
    }
}
