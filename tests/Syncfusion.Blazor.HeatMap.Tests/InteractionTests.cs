/*
 * Tests the mouse handling by calling HeatMapMouseMove, HeatMapMouseClick and HeatMapMouseLeave
 * directly with client coordinates and a page origin, as the script would. The results are read
 * from the recorded script calls, from event handlers and from cell attributes. Centre aims an
 * event at the middle of a cell. RenderWithEvents builds a 2x2 heatmap with selection on, tooltip
 * styling, labels and the given event handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class InteractionTests : HeatMapTestBase
    {
        /// <summary>
        /// Adds half the width and height to the cell's corner. For example, x 40 with width 100
        /// gives ClientX 90. This only hits the middle when Origin is 0,0.
        /// </summary>
        private static HeatMapMouseEventArgs Centre(AngleSharp.Dom.IElement cell, bool ctrlKey = false)
        {
            return new HeatMapMouseEventArgs { ClientX = Number(cell, "x") + (Number(cell, "width") / 2), ClientY = Number(cell, "y") + (Number(cell, "height") / 2), CtrlKey = ctrlKey };
        }

        private IRenderedComponent<SfHeatMap<double[,]>> RenderWithEvents(Action<ComponentParameterCollectionBuilder<HeatMapEvents>> events)
        {
            // The data is indexed [x, y], so A|P=1, A|Q=2, B|P=3 and B|Q=4.
            return this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, new double[,] { { 1, 2 }, { 3, 4 } })
                .Add(h => h.AllowSelection, true)
                .AddChildContent<HeatMapTooltipSettings>(t => t
                    .AddChildContent<HeatMapFont>(f => f.Add(x => x.Color, "#ff0000"))
                    .AddChildContent<HeatMapTooltipBorder>(b => b.Add(x => x.Width, 2)))
                .AddChildContent(events)
                .AddChildContent<HeatMapXAxis>(a => a.Add(x => x.Labels, new[] { "A", "B" }))
                .AddChildContent<HeatMapYAxis>(a => a.Add(y => y.Labels, new[] { "P", "Q" })));
        }

        [Fact]
        public async Task HoveringACellShowsItsTooltipAndLeavingHidesIt()
        {
            var cut = this.RenderWithEvents(e => e.Add(x => x.TooltipRendering, args =>
            {
                // Only column B gets custom content; cells in column A keep the default "X | Y:
                // value" text.
                if (args.XLabel == "B")
                {
                    args.Content = new[] { args.YLabel + " of B is " + args.Value };
                }
            }));
            var cells = Cells(cut);

            // Drawn top row first: A|Q 2, B|Q 4, then A|P 1, B|P 3.
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseMove(Centre(cells[2]), Origin));
            // The arguments are read by position: 1 is the tooltip element's ID, 3 the hovered
            // RectModel, 7 the font and 8 the border, which carry the configured red colour and
            // width of 2.
            var call = this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Last();
            Assert.Equal(cut.Instance.ID + "_tooltip", call.Arguments[1]);
            Assert.Equal("A | P: 1", ((RectModel)call.Arguments[3]).DisplayText);
            Assert.Equal(cells[2].Id, ((RectModel)call.Arguments[3]).ID);
            Assert.Equal("#ff0000", ((HeatMapFont)call.Arguments[7]).Color);
            Assert.Equal(2, ((HeatMapTooltipBorder)call.Arguments[8]).Width);

            // cells[1] is B|Q, value 4, so the handler's text replaces the default.
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseMove(Centre(cells[1]), Origin));
            Assert.Equal("Q of B is 4", ((RectModel)this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Last().Arguments[3]).DisplayText);

            // 1000,1000 lies outside the 600-by-450 size measured in RenderHeatMap, so leaving
            // there fades the tooltip.
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseLeave(new HeatMapMouseEventArgs { ClientX = 1000, ClientY = 1000 }, Origin));
            Assert.Single(this.JSInterop.Invocations["sfBlazor.HeatMap.fadeOut"]);

            // Leaving across the left edge of a heatmap placed 100px from the page's left hides it too.
            var placed = new Dictionary<string, int> { ["left"] = 100, ["top"] = 0 };
            // ClientX 99 minus left 100 gives svg x -1, just outside the left edge, so a second
            // fadeOut is recorded.
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseLeave(new HeatMapMouseEventArgs { ClientX = 99, ClientY = Centre(cells[0]).ClientY }, placed));
            Assert.Equal(2, this.JSInterop.Invocations["sfBlazor.HeatMap.fadeOut"].Count);

            // The gap that a thick border leaves between two cells belongs to neither.
            var bordered = this.RenderHeatMap<double[,]>(p => p
                .Add(h => h.DataSource, new double[,] { { 1, 2 }, { 3, 4 } })
                .AddChildContent<HeatMapCellSettings>(c => c.AddChildContent<HeatMapCellBorder>(b => b.Add(x => x.Width, 10))));
            // The count is taken before the move; if it is unchanged afterwards, no tooltip was
            // shown for the gap.
            int shown = this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Count;
            var first = Cells(bordered)[0];
            // One pixel past the first rect's right edge, at its vertical middle.
            var gap = new HeatMapMouseEventArgs { ClientX = Number(first, "x") + Number(first, "width") + 1, ClientY = Centre(first).ClientY };
            await bordered.InvokeAsync(() => bordered.Instance.HeatMapMouseMove(gap, Origin));
            Assert.Equal(shown, this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Count);
        }

        [Fact]
        public async Task FractionalValuesReachTheEventsInACommaDecimalCulture()
        {
            // The thread's culture is saved here and restored in finally, so de-DE cannot reach
            // later tests.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes 2.25 as "2,25", so any text round-trip of the value would have to parse
            // it back in that culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var values = new List<double>();
                HeatMapMouseEventArgs top = null;
                // Each kind gets one move and one click, so four values are expected.
                foreach (CellType type in new[] { CellType.Tile, CellType.Bubble })
                {
                    var cut = this.RenderHeatMap<double[,]>(p => p
                        .Add(h => h.DataSource, new double[,] { { 1.5, 2.25 } })
                        .AddChildContent<HeatMapCellSettings>(c => c.Add(s => s.TileType, type))
                        .AddChildContent<HeatMapEvents>(e => e.Add(x => x.TooltipRendering, args => values.Add(args.Value)).Add(x => x.CellClicked, args => values.Add(args.Value))));

                    // The bubbles lie in the tiles' places; the top one holds 2.25.
                    top ??= Centre(Cells(cut)[0]);
                    await cut.InvokeAsync(() => cut.Instance.HeatMapMouseMove(top, Origin));
                    await cut.InvokeAsync(() => cut.Instance.HeatMapMouseClick(top, Origin));
                }

                // The order is tile tooltip, tile click, bubble tooltip, bubble click, and all
                // must be exactly 2.25.
                Assert.Equal(new[] { 2.25, 2.25, 2.25, 2.25 }, values);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public async Task ClickingSelectsCellsAndCtrlAddsAndRemovesThem()
        {
            // clicked records every CellClicked. selected records each CellSelected as "X/Y=value"
            // strings for the whole selection after that click.
            var clicked = new List<CellClickEventArgs>();
            var selected = new List<List<string>>();
            var cut = this.RenderWithEvents(e => e
                .Add(x => x.CellClicked, clicked.Add)
                .Add(x => x.CellSelected, args => selected.Add(args.Data.Select(d => d.XLabel + "/" + d.YLabel + "=" + d.Value).ToList())));

            // Sends only a click, at the cell's centre, with no preceding move.
            async Task Click(int index, bool ctrlKey = false)
            {
                // The click can reach the heatmap before the move that led to it.
                await cut.InvokeAsync(() => cut.Instance.HeatMapMouseClick(Centre(Cells(cut)[index], ctrlKey), Origin));
            }

            // A plain click on B|Q selects it; a ctrl-click on A|P adds it.
            await Click(1);
            await Click(2, ctrlKey: true);
            // Opacities follow the drawn order A|Q, B|Q, A|P, B|P: selected cells are 1 and the
            // rest 0.3.
            Assert.Equal(new[] { "0.3", "1", "1", "0.3" }, Cells(cut).Select(c => c.GetAttribute("opacity")));
            // Cell labels dim along with their cells.
            Assert.Equal(new[] { "0.3", "1", "1", "0.3" }, cut.FindAll("text[id*='_HeatMapRectLabels_']").Select(t => t.GetAttribute("opacity")));

            // A ctrl-click on the selected B|Q removes it, leaving A|P. The plain click on A|Q
            // then replaces the selection.
            await Click(1, ctrlKey: true);
            await Click(0);
            Assert.Equal(new[] { "1", "0.3", "0.3", "0.3" }, Cells(cut).Select(c => c.GetAttribute("opacity")));
            // One CellSelected per click, each listing the full selection after it: B|Q; B|Q and
            // A|P; A|P; A|Q.
            Assert.Equal(new[] { new[] { "B/Q=4" }, new[] { "B/Q=4", "A/P=1" }, new[] { "A/P=1" }, new[] { "A/Q=2" } }, selected.Select(s => s.ToArray()));
            // CellClicked fires on every click, including the ctrl-click that deselects, so the
            // values are 4, 1, 4, 2.
            Assert.Equal(new[] { 4d, 1, 4, 2 }, clicked.Select(c => c.Value));
            Assert.Equal(("B", "Q"), (clicked[0].XLabel, clicked[0].YLabel));
        }
    }
}
