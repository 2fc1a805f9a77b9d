// Stand-in for the maker's DataVizCommon and PdfExport packages: print and export of an svg, with its script
// in wwwroot/sf-export.js. The PDF, the PNG of the svg on a page, is written with PDFsharp.
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Syncfusion.PdfExport;

namespace Syncfusion.PdfExport
{
    /// <summary>
    /// The orientation of a PDF page.
    /// </summary>
    public enum PdfPageOrientation
    {
        /// <summary>Taller than wide.</summary>
        Portrait,

        /// <summary>Wider than tall.</summary>
        Landscape,
    }
}

namespace Syncfusion.Blazor.DataVizCommon
{
    /// <summary>
    /// The file types an export writes.
    /// </summary>
    public enum ExportType
    {
        /// <summary>A PNG image.</summary>
        PNG,

        /// <summary>A JPEG image.</summary>
        JPEG,

        /// <summary>An SVG document.</summary>
        SVG,

        /// <summary>A PDF document.</summary>
        PDF,
    }

    /// <summary>
    /// Prints and exports the svg of a component.
    /// </summary>
    public class SvgPrintExport
    {
        private readonly IJSRuntime jsRuntime;

        /// <summary>
        /// Initializes the exporter with the browser's script runtime.
        /// </summary>
        public SvgPrintExport(IJSRuntime jsRuntime)
        {
            this.jsRuntime = jsRuntime;
        }

        /// <summary>
        /// Exports the svg inside the element of the id as the type, and downloads the file when asked.
        /// </summary>
        public async Task Export(ExportType type, string fileName, string elementId, PdfPageOrientation? orientation = null, bool allowDownload = true)
        {
            if (type != ExportType.PDF)
            {
                await this.jsRuntime.InvokeVoidAsync("sfExport.exportSvg", elementId, type.ToString(), fileName, allowDownload);
                return;
            }

            IJSStreamReference image = await this.jsRuntime.InvokeAsync<IJSStreamReference>("sfExport.exportSvg", elementId, ExportType.PNG.ToString(), fileName, false);
            using MemoryStream png = new MemoryStream();
            await using (Stream stream = await image.OpenReadStreamAsync(100 * 1024 * 1024))
            {
                await stream.CopyToAsync(png);
            }

            byte[] pdf = ToPdf(png.ToArray(), orientation ?? PdfPageOrientation.Portrait);
            if (allowDownload)
            {
                using DotNetStreamReference streamReference = new DotNetStreamReference(new MemoryStream(pdf));
                await this.jsRuntime.InvokeVoidAsync("sfExport.download", streamReference, fileName + ".pdf");
            }
        }

        /// <summary>
        /// Opens the browser's print of the element.
        /// </summary>
        public async Task Print(ElementReference element)
        {
            await this.jsRuntime.InvokeVoidAsync("sfExport.print", element);
        }

        private static byte[] ToPdf(byte[] png, PdfPageOrientation orientation)
        {
            using PdfDocument document = new PdfDocument();
            PdfPage page = document.AddPage();
            page.Orientation = orientation == PdfPageOrientation.Landscape ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
            using (XImage image = XImage.FromStream(new MemoryStream(png)))
            using (XGraphics graphics = XGraphics.FromPdfPage(page))
            {
                double margin = 20;
                double scale = Math.Min((page.Width.Point - (2 * margin)) / image.PointWidth, (page.Height.Point - (2 * margin)) / image.PointHeight);
                scale = Math.Min(scale, 1);
                graphics.DrawImage(image, margin, margin, image.PointWidth * scale, image.PointHeight * scale);
            }

            using MemoryStream stream = new MemoryStream();
            document.Save(stream);
            return stream.ToArray();
        }
    }
}
