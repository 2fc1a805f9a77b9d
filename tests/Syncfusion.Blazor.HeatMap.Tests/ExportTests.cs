/*
 * Checks that Export and Print hand the work to the browser script. Export passes the component's
 * ID, the type's name, the file name and a flag to sfExport.exportSvg, and Print calls
 * sfExport.print once.
 */
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Syncfusion.Blazor.DataVizCommon;
using Xunit;

namespace Syncfusion.Blazor.HeatMap.Tests
{
    public class ExportTests : HeatMapTestBase
    {
        [Fact]
        public async Task ExportAsksTheScriptForTheHeatMapsSvgInTheAskedType()
        {
            var cut = this.RenderHeatMap<double[,]>(p => p.Add(h => h.DataSource, new double[,] { { 1, 2 } }));

            await cut.InvokeAsync(() => cut.Instance.Export(ExportType.JPEG, "sales"));
            var export = this.JSInterop.Invocations["sfExport.exportSvg"].Single();
            // The export type travels as its enum name, "JPEG", not as a number.
            Assert.Equal(new object[] { cut.Instance.ID, "JPEG", "sales", true }, export.Arguments);
            // The ID sent to the script is the one whose element holds the svg.
            Assert.NotNull(cut.Find($"#{cut.Instance.ID} svg"));

            await cut.InvokeAsync(() => cut.Instance.Print());
            Assert.Single(this.JSInterop.Invocations["sfExport.print"]);
        }
    }
}
