using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;
using Syncfusion.Blazor.HeatMap.Internal;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains options to customize the text style of the Y Axis labels.
    /// </summary>
    public class HeatMapYAxisTextStyle : SfBaseComponent
    {
        [CascadingParameter]
        private HeatMapYAxis yAxisStyle { get; set; }

        /// <summary>
        /// Specifies the content for Title.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the color of y-axis label text.
        /// <para>Default value is Blazor.HeatMap.Internal.HeatMapHelper.HeatmapThemeStyle.AxisLabel.</para>
        /// </summary>
        [Parameter]
        public string Color { get; set; } = HeatMapHelper.HeatmapThemeStyle.AxisLabel;

        /// <summary>
        /// Specifies the font family for y-axis labels.
        /// <para>Default value is Segoe UI.</para>
        /// </summary>
        [Parameter]
        public string FontFamily { get; set; } = "Segoe UI";

        /// <summary>
        /// Specifies the font style for y-axis labels.
        /// <para>Default value is Normal.</para>
        /// </summary>
        [Parameter]
        public string FontStyle { get; set; } = "Normal";

        /// <summary>
        /// Specifies the font weight for y-axis labels.
        /// <para>Default value is Normal.</para>
        /// </summary>
        [Parameter]
        public string FontWeight { get; set; } = "Normal";

        /// <summary>
        /// Specifies the font size for y-axis labels.
        /// <para>Default value is 12px.</para>
        /// </summary>
        [Parameter]
        public string Size { get; set; } = "12px";

        /// <summary>
        /// Specifies the alignment for YAxis Title.
        /// <para>Default value is Center.</para>
        /// </summary>
        [Parameter]
        public Alignment TextAlignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Specifies the overflow option for y-axis labels.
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
            yAxisStyle?.UpdateProperties("TextStyle", this);
        }
        internal override void ComponentDispose()
        {
            yAxisStyle = null;
            ChildContent = null;
        }
    }
}
