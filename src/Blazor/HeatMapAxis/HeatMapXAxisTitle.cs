using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains options to customize the axis title of the x-axis.
    /// </summary>
    public class HeatMapXAxisTitle : SfBaseComponent
    {
        /// <summary>
        /// Specifies the parent x-axis.
        /// </summary>
        [CascadingParameter]
        private HeatMapXAxis axisParent { get; set; }

        /// <summary>
        /// Specifies the content for Title.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the text string for X  axis title.
        /// <para>Default value is empty.</para>
        /// </summary>

        [Parameter]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Specifies the x-axis title style.
        /// <para>Default value is new Blazor.HeatMap.HeatMapXAxisTextStyle() .</para>
        /// <para> This property is deprecated use Blazor.HeatMap.HeatMapXAxisTextStyle component </para>
        /// </summary>

        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapXAxisTextStyle tag.")]
        public HeatMapXAxisTextStyle TextStyle { get; set; } = new HeatMapXAxisTextStyle();

        /// <summary>
        /// Updates the text style of the title.
        /// </summary>
        public void UpdateProperties(HeatMapXAxisTextStyle titleValue)
        {
            TextStyle = titleValue;
        }
        /// <summary>
        /// Triggers when the component gets initialized.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            axisParent?.UpdateProperties("Title", this);
            this.UpdateProperties(TextStyle);
        }
        internal override void ComponentDispose()
        {
            axisParent = null;
            ChildContent = null;
        }
    }
}
