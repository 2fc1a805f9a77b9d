using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapAxisMultiLevelCategories` directive represents the Axis categories label properties.
    /// It must be contained in a `HeatMapMultiLevelLabel` component. 
    /// This directive can access the parent HeatMapMultiLevelLabel properties.
    /// </summary>
    /// <seealso cref="HeatMapMultiLevelLabel"/>
    public class HeatMapAxisMultiLevelCategories : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapMultiLevelLabel.
        /// It must be contained in a `HeatMapMultiLevelLabel:HeatMapAxisMultiLevelCategories` component.
        /// </summary>
        [CascadingParameter]
        private HeatMapMultiLevelLabel parent { get; set; }

        /// <summary>
        /// Specifies the title to axis.
        /// </summary>
        [Parameter]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// The child content of HeatMapAxisMultiLevelCategories.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the end value of label conent range.
        /// </summary>
        [Parameter]
        public int End { get; set; }

        /// <summary>
        /// Specifies the maximumTextWidth for the label.
        /// </summary>
        [Parameter]
        public int MaximumTextWidth { get; set; }

        /// <summary>
        /// Specifies the start value of label conent range.
        /// </summary>
        [Parameter]
        public int Start { get; set; }

        #region Method
        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperty("Categories", this);
        }

        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }
        #endregion
    }
}
