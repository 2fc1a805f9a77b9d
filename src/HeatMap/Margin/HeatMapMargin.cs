using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapMargin` directive represents the Margin properties of the HeatMap control in Blazor.
    /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapMargin`).
    /// </summary>
    /// <seealso cref="HeatMap"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapMargin Top="30"&gt;&lt;/HeatMapMargin&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapMargin : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to IHeatMap.
        /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapMargin`).
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Sets and gets the space for the control on the bottom side.
        /// </summary>
        [Parameter]
        public int Bottom { get; set; } = 10;

        /// <summary>
        /// The child content of HeatMapMargin.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets and gets the space for the control on the left side.
        /// </summary>
        [Parameter]
        public int Left { get; set; } = 10;

        /// <summary>
        /// Sets and gets the space for the control on the right side.
        /// </summary>
        [Parameter]
        public int Right { get; set; } = 10;

        /// <summary>
        /// Sets and gets the space for the control on the top side.
        /// </summary>
        [Parameter]
        public int Top { get; set; } = 10;

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateChildProperties("margin", this);
        }

        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapMargin>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
