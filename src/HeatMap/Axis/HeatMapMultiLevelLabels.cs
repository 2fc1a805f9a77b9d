using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapMultiLevelLabels` directive represents the Multilevel labels of the HeatMap. 
    /// It must be contained in a `HeatMapYAxis` component. 
    /// This directive can access the parent HeatMapYAxis properties.
    /// </summary>
    /// <seealso cref="HeatMapYAxis"/>
    public class HeatMapMultiLevelLabels : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapYAxis.
        /// It must be contained in a `HeatMapMultiLevelLabels:HeatMapMultilevelLabel` component.
        /// </summary>
        [CascadingParameter]
        private HeatMapYAxis parent { get; set; }

        internal List<HeatMapMultiLevelLabel> MultiLevelLabels { get; set; } = new List<HeatMapMultiLevelLabel>();

        /// <summary>
        /// The child content of HeatMapMultiLevelLabels.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }


        internal void UpdateProperty(HeatMapMultiLevelLabel labelValue)
        {
            this.MultiLevelLabels.Add(labelValue);
        }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperties("multiLevelLabels", this.MultiLevelLabels);
        }

        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapMultiLevelLabels>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
