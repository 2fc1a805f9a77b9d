using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AngleSharp.Dom;
using Bunit;
using Xunit;

// The component keeps its axis labels and theme in statics shared by every heatmap, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syncfusion.Blazor.HeatMap.Tests
{
    /// <summary>
    /// Renders a heatmap and plays the browser script's part: the sizes its initialize measures.
    /// </summary>
    public abstract class HeatMapTestBase : BunitContext
    {
        /// <summary>
        /// The svg's position on the page that the script sends with each mouse event.
        /// </summary>
        protected static readonly Dictionary<string, int> Origin = new() { ["left"] = 0, ["top"] = 0 };

        protected HeatMapTestBase()
        {
            // Loose mode lets calls with no setup, such as renderTooltip and fadeOut, go through
            // and still be recorded for the asserts.
            this.JSInterop.Mode = JSRuntimeMode.Loose;
        }

        protected IRenderedComponent<SfHeatMap<T>> RenderHeatMap<T>(Action<ComponentParameterCollectionBuilder<SfHeatMap<T>>> parameters, Action<SfHeatMap<T>> labelInterSect = null)
        {
            // Both calls are set up before rendering, so the first render's calls are caught and
            // held until their results are set.
            var initialize = this.JSInterop.SetupVoid("sfBlazor.HeatMap.initialize", _ => true);
            var labels = this.JSInterop.SetupVoid("sfBlazor.HeatMap.labelInterSect", _ => true);
            IRenderedComponent<SfHeatMap<T>> cut = this.Render(parameters);
            // The sizes must reach the component before initialize completes. The 600 width is
            // what other tests' cell positions are measured against.
            cut.InvokeAsync(() => cut.Instance.CalculateSize(Size(600, 450, 450), Size(40, 16), Size(40, 16), Size(100, 20), Size(20, 16))).Wait();
            initialize.SetVoidResult();
            // The hook lets a test change the component between the sizing and the label
            // intersection.
            cut.InvokeAsync(() => labelInterSect?.Invoke(cut.Instance)).Wait();
            labels.SetVoidResult();

            // Initialize ends by adding the tooltip's element and rendering.
            cut.WaitForState(() => cut.FindAll("[id$='_tooltip']").Count > 0, TimeSpan.FromSeconds(10));
            return cut;
        }

        /// <summary>
        /// parentHeight defaults to zero when a test has no container height to give.
        /// </summary>
        protected static Dictionary<string, int> Size(int width, int height, int parentHeight = 0)
        {
            return new Dictionary<string, int> { ["width"] = width, ["height"] = height, ["parentHeight"] = parentHeight };
        }

        protected static List<IElement> Cells<T>(IRenderedComponent<SfHeatMap<T>> cut)
        {
            // Matches tiles, bubbles and sector paths alike, in drawing order, which is top row
            // first.
            return cut.FindAll("[id*='_HeatMapRect_']").ToList();
        }

        protected static double Number(IElement element, string attribute)
        {
            // Svg numbers always use a dot, even while a test runs under a comma-decimal culture.
            return double.Parse(element.GetAttribute(attribute), CultureInfo.InvariantCulture);
        }

        protected static List<string> Texts<T>(IRenderedComponent<SfHeatMap<T>> cut, string idPart)
        {
            return cut.FindAll($"text[id*='{idPart}']").Select(text => text.TextContent).ToList();
        }
    }
}
