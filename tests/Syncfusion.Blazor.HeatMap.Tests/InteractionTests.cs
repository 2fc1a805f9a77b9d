using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class InteractionTests : HeatMapTestBase
    {
        private static HeatMapMouseEventArgs Centre(AngleSharp.Dom.IElement cell, bool ctrlKey = false)
        {
            return new HeatMapMouseEventArgs { ClientX = Number(cell, "x") + (Number(cell, "width") / 2), ClientY = Number(cell, "y") + (Number(cell, "height") / 2), CtrlKey = ctrlKey };
        }

        private IRenderedComponent<SfHeatMap<double[,]>> RenderWithEvents(Action<ComponentParameterCollectionBuilder<HeatMapEvents>> events)
        {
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
                if (args.XLabel == "B")
                {
                    args.Content = new[] { args.YLabel + " of B is " + args.Value };
                }
            }));
            var cells = Cells(cut);

            // Drawn top row first: A|Q 2, B|Q 4, then A|P 1, B|P 3.
            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseMove(Centre(cells[2]), Origin));
            var call = this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Last();
            Assert.Equal(cut.Instance.ID + "_tooltip", call.Arguments[1]);
            Assert.Equal("A | P: 1", ((RectModel)call.Arguments[3]).DisplayText);
            Assert.Equal(cells[2].Id, ((RectModel)call.Arguments[3]).ID);
            Assert.Equal("#ff0000", ((HeatMapFont)call.Arguments[7]).Color);
            Assert.Equal(2, ((HeatMapTooltipBorder)call.Arguments[8]).Width);

            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseMove(Centre(cells[1]), Origin));
            Assert.Equal("Q of B is 4", ((RectModel)this.JSInterop.Invocations["sfBlazor.HeatMap.renderTooltip"].Last().Arguments[3]).DisplayText);

            await cut.InvokeAsync(() => cut.Instance.HeatMapMouseLeave(new HeatMapMouseEventArgs { ClientX = 1000, ClientY = 1000 }, Origin));
            Assert.Single(this.JSInterop.Invocations["sfBlazor.HeatMap.fadeOut"]);
        }

        [Fact]
        public async Task ClickingSelectsCellsAndCtrlAddsAndRemovesThem()
        {
            var clicked = new List<CellClickEventArgs>();
            var selected = new List<List<string>>();
            var cut = this.RenderWithEvents(e => e
                .Add(x => x.CellClicked, clicked.Add)
                .Add(x => x.CellSelected, args => selected.Add(args.Data.Select(d => d.XLabel + "/" + d.YLabel + "=" + d.Value).ToList())));

            async Task Click(int index, bool ctrlKey = false)
            {
                // The click can reach the heatmap before the move that led to it.
                await cut.InvokeAsync(() => cut.Instance.HeatMapMouseClick(Centre(Cells(cut)[index], ctrlKey), Origin));
            }

            await Click(1);
            await Click(2, ctrlKey: true);
            Assert.Equal(new[] { "0.3", "1", "1", "0.3" }, Cells(cut).Select(c => c.GetAttribute("opacity")));
            Assert.Equal(new[] { "0.3", "1", "1", "0.3" }, cut.FindAll("text[id*='_HeatMapRectLabels_']").Select(t => t.GetAttribute("opacity")));

            await Click(1, ctrlKey: true);
            await Click(0);
            Assert.Equal(new[] { "1", "0.3", "0.3", "0.3" }, Cells(cut).Select(c => c.GetAttribute("opacity")));
            Assert.Equal(new[] { new[] { "B/Q=4" }, new[] { "B/Q=4", "A/P=1" }, new[] { "A/P=1" }, new[] { "A/Q=2" } }, selected.Select(s => s.ToArray()));
            Assert.Equal(new[] { 4d, 1, 4, 2 }, clicked.Select(c => c.Value));
            Assert.Equal(("B", "Q"), (clicked[0].XLabel, clicked[0].YLabel));
        }
    }
}
