using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;
using Syncfusion.Blazor.HeatMap.Internal;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains options to customize the text style of the X Axis labels.
    /// </summary>
    public class HeatMapXAxisTextStyle : SfBaseComponent
    {
        [CascadingParameter]
        private HeatMapXAxis xAxisStyle { get; set; }

        /// <summary>
        /// Specifies the content for Title.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the color of the x-axis labels.
        /// <para>Default value is Blazor.HeatMap.Internal.HeatMapHelper.HeatmapThemeStyle.AxisLabel.</para>
        /// </summary>
        [Parameter]
        public string Color { get; set; } = HeatMapHelper.HeatmapThemeStyle.AxisLabel;

        /// <summary>
        /// Specifies the font family for x-axis labels.
        /// <para>Default value is Segoe UI.</para>
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Specifies the font style for x-axis labels.
        /// <para>Default value is Normal.</para>
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Specifies the font weight for x-axis labels.
        /// <para>Default value is Normal.</para>
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Specifies the font size for x-axis labels.
        /// <para>Default value is 12px.</para>
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "12px";

        /// <summary>
        /// Specifies the alignment for XAxis Title.
        /// <para>Default value is Center.</para>
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Specifies the overflow option for x-axis labels.
        /// <para>Default value is TextOverflow.Trim.</para>
        /// </summary>
        [Parameter]
        public TextOverflow TextOverflow { get; set; } = TextOverflow.Trim;

        /// <summary>
        /// Triggers when the component gets initialized.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            xAxisStyle?.UpdateProperties("TextStyle", this);
        }

        internal override void ComponentDispose()
        {
            xAxisStyle = null;
            ChildContent = null;
        }

        /// <summary>
        /// Renders the child content with this text style as a cascading value.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapXAxisTextStyle>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
