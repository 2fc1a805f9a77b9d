/*
 * Renders a tooltip container div that carries the ID, Class and Style parameters. Inside it goes
 * the fragment from TemplateElements, which adds an inner div only when GivenContent is set,
 * invoking it with templateContext as its argument.
 */
#pragma warning disable 1591

namespace Syncfusion.Blazor.HeatMap.Internal
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Rendering;
    using System.Globalization;

    /// <summary>
    /// Represents the Content of the Tooltip for HeatMap tiles.
    /// </summary>
    public class HeatMapTooltipComponent : ComponentBase
    {
        [Parameter]
        public RenderFragment<object> GivenContent { get; set; }

        [Parameter]
        public string ID { get; set; }

        [Parameter]
        public string Class { get; set; }

        [Parameter]
        public string Style { get; set; }

        private object templateContext { get; set; }

        private RenderFragment TemplateElements()
        {
            return delegate(RenderTreeBuilder builder)
            {
                // The fragment gets its own sequence space, so numbering restarts at 0 here
                // without clashing with the outer frames.
                int seq = 0;
                // With no template the fragment emits nothing and the outer div renders empty.
                if (this.GivenContent != null)
                {
                    builder.OpenElement(seq++, "div");
                    builder.AddContent(seq++, this.GivenContent(this.templateContext));
                    builder.CloseElement();
                }
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Fixed literal sequence numbers let the renderer match these frames across
            // re-renders.
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "id", this.ID);
            __builder.AddAttribute(2, "class", this.Class);
            __builder.AddAttribute(3, "style", this.Style);
            __builder.AddContent(4, this.TemplateElements());
            __builder.CloseElement();
        }

        private CultureInfo culture { get; set; } = CultureInfo.InvariantCulture;
    }
}
#pragma warning restore 1591
