using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the X Axis Section in the HeatMap component.
    /// </summary>
    public class HeatMapXAxis : HeatMapCommonAxis
    {
        /// <summary>
        /// Specifies the parent HeatMap.
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Specifies the opposed position of x-axis
        /// </summary>
        [Parameter]
        public bool OpposedPosition { get; set; }
        /// <summary>
        /// Last value seen for OpposedPosition, compared with the parameter on every parameter set
        /// to detect a change.
        /// </summary>
        private bool opposedPosition { get; set; }

        /// <summary>
        /// Specifies the content for x-axis section.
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
            // compares like with like and reports no spurious change.
            this.Inversed = IsInversed;
            opposedPosition = OpposedPosition;
            axisLabels = Labels;
            // Registers this axis with the heat map under the "xAxis" key; skipped when there is
            // no cascading parent.
            parent?.UpdateChildProperties("xAxis", this);
        }

        /// <summary>
        /// Triggers when the component parameter set.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            opposedPosition = NotifyPropertyChanges<bool>("XOpposedPosition", this.OpposedPosition, opposedPosition);
            Inversed = NotifyPropertyChanges<bool>("XIsInversed", this.IsInversed, Inversed);
            axisLabels = NotifyPropertyChanges<string[]>("XLabels", this.Labels, axisLabels);
            // Changes are forwarded only after the heat map has rendered, and the list is cleared
            // once handed over so the next pass starts empty.
            if (IsRendered && this.PropertyChanges.Count > 0)
            {
                await parent?.PropertyChange(this.PropertyChanges);
                this.PropertyChanges.Clear();
            }
        }

        /// <summary>
        /// Renders the child content with this axis as a cascading value.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Cascades this axis so nested title and text style tags can reach it; sequence
            // numbers must stay constant for render diffing.
            builder.OpenComponent<CascadingValue<HeatMapXAxis>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Specifies the title alignment, font settings, and text rotation for x-axis title. 
        /// <para>Default value is new Blazor.HeatMap.HeatMapXAxisTextStyle().</para>
        ///<para> This property is deprecated use Blazor.HeatMap.HeatMapXAxisTextStyle component </para>
        /// </summary>
        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapXAxisTextStyle tag")]
        public HeatMapXAxisTextStyle TextStyle { get; set; } = new HeatMapXAxisTextStyle();

        /// <summary>
        /// Specifies the text string for X axis.
        /// <para>Default value is new Blazor.HeatMap.HeatMapXAxisTitle().</para>
        ///<para> This property is deprecated use Blazor.HeatMap.HeatMapXAxisTitle component </para>
        /// </summary>
        [Parameter]
        [System.Obsolete("This property is deprecated. Use HeatMapXAxisTitle tag")]
        public HeatMapXAxisTitle Title { get; set; } = new HeatMapXAxisTitle();

        /// <summary>
        /// Unknown keys are ignored; a value whose type does not match its key throws
        /// InvalidCastException.
        /// </summary>
        internal void UpdateProperties(string key, object titleValue)
        {
            if (key == "TextStyle")
            {
                TextStyle = (HeatMapXAxisTextStyle)titleValue;
            }
            if (key == "Title")
            {
                Title = (HeatMapXAxisTitle)titleValue;
            }
        }
        internal override void ComponentDispose()
        {
            parent = null;
        }
    }
}
