/*
 * Attaches this label border to the axis that cascades it in: on initialization it becomes that
 * axis's Border, and on disposal both parent references are cleared.
 */
using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains options to customize the axis label border.
    /// </summary>
    public class HeatMapAxisLabelBorder : HeatMapCommonLabelBorder
    {
        [CascadingParameter]
        private HeatMapXAxis xAxisParent { get; set; }

        [CascadingParameter]
        private HeatMapYAxis yAxisParent { get; set; }

        /// <summary>
        /// Triggers when the component gets initialized.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            // The x-axis is checked first, so if both axes cascade down, only the x-axis gets this
            // border.
            if (xAxisParent != null)
            {
                xAxisParent.Border = this;
            }
            else if (yAxisParent != null)
            {
                yAxisParent.Border = this;
            }
        }
        /// <summary>
        /// Drops both cascaded axis references so this border holds neither axis after disposal.
        /// </summary>
        internal override void ComponentDispose()
        {
            xAxisParent = null;
            yAxisParent = null;

        }
    }
}
