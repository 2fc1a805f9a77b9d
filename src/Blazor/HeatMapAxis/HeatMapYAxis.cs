using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the Y Axis Section in the HeatMap component.
    /// </summary>
    public class HeatMapYAxis : HeatMapCommonAxis
    {
        /// <summary>
        /// Specifies the parent HeatMap.
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Specifies the opposed position of y-axis
        /// </summary>
        [Parameter]
        public bool OpposedPosition { get; set; }
        /// <summary>
        /// Last value seen for OpposedPosition, compared with the parameter on every parameter set
        /// to detect a change.
        /// </summary>
        private bool opposedPosition { get; set; }

        /// <summary>
        /// Specifies the content for y-axis title section.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Triggers when the component gets initialized.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            // Seed the snapshots from the initial parameters so the first OnParametersSetAsync
            // reports no spurious change.
            this.Inversed = IsInversed;
            opposedPosition = OpposedPosition;
            // Registers this axis with the heat map under the "yAxis" key; skipped when there is
            // no cascading parent.
            parent?.UpdateChildProperties("yAxis", this);
        }

        /// <summary>
        /// Triggers when the component parameter set.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            // Unlike the x-axis, labels are not tracked here; only opposed position and inversion
            // are reported.
            opposedPosition = NotifyPropertyChanges<bool>("YOpposedPosition", this.OpposedPosition, opposedPosition);
            Inversed = NotifyPropertyChanges<bool>("YIsInversed", this.IsInversed, Inversed);
            // Changes are forwarded only after the heat map has rendered, then cleared so the next
            // pass starts empty.
            if (IsRendered && this.PropertyChanges.Count > 0)
            {
                await parent.PropertyChange(this.PropertyChanges);
                this.PropertyChanges.Clear();
            }
        }

        /// <summary>
        /// Renders the child content with this axis as a cascading value.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Cascades this axis so nested title and text style tags can reach it.
            builder.OpenComponent<CascadingValue<HeatMapYAxis>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Specifies the title alignment, font settings, and text rotation for y-axis title. 
        /// <para>Default value is new Blazor.HeatMap.HeatMapYAxisTextStyle() .</para>
        /// <para> This property is deprecated use Blazor.HeatMap.HeatMapYAxisTextStyle component </para>
        /// </summary>
        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapYAxisTextStyle tag")]
        public HeatMapYAxisTextStyle TextStyle { get; set; } = new HeatMapYAxisTextStyle();

        /// <summary>
        /// Specifies the text string for Y axis.
        /// <para>Default value is new Blazor.HeatMap.HeatMapYAxisTitle().</para>
        /// <para> This property is deprecated use Blazor.HeatMap.HeatMapYAxisTitle component </para>
        /// </summary>
        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapYAxisTitle tag")]
        public HeatMapYAxisTitle Title { get; set; } = new HeatMapYAxisTitle();

        /// <summary>
        /// Unknown keys are ignored; a mismatched value type throws InvalidCastException.
        /// </summary>
        internal void UpdateProperties(string key, object titleValue)
        {
            if (key == "TextStyle")
            {
                TextStyle = (HeatMapYAxisTextStyle)titleValue;
            }
            if (key == "Title")
            {
                Title = (HeatMapYAxisTitle)titleValue;
            }
        }
        internal override void ComponentDispose()
        {
            // Releases both the parent reference and the child content.
            parent = null;
            ChildContent = null;
        }
    }
}
