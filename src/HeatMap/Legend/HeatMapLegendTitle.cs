using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Threading.Tasks;
using static Syncfusion.Blazor.HeatMap.Internal.HeatMapHelper;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapLegendTitle` component represents the heatmap legend title properties.
    /// It must be contained in a `HeatMapLegendSettings` component (`HeatMapLegendSettings:HeatMapLegendTitle`). 
    /// This directive can access the parent HeatMapLegendSettings properties.
    /// </summary>
    /// <seealso cref="HeatMapLegendSettings"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapLegendSettings&gt;&lt;HeatMapLegendTitle Text="Legend"&gt;&lt;/HeatMapLegendTitle&gt;&lt;/HeatMapLegendSettings&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapLegendTitle : SfBaseComponent
    {

        /// <summary>
        /// Holds cascading parameter reference to HeatMapLegendSettings.
        /// It must be contained in a HeatMapLegendSettings component.
        /// </summary>
        [CascadingParameter]
        private HeatMapLegendSettings legendParent { get; set; }

        /// <summary>
        /// Sets and gets to change the title of the heatmap legend.
        /// <br />
        /// Default value of Text is ""empty. Sets and gets to change the title of the heatmap legend.
        /// </summary>
        [Parameter]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets to customized the HeatMaps Gradient or Legend using textstyle.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapLegendTitleTextStyle tag.")]
        public HeatMapLegendTitleTextStyle TextStyle { get; set; } = new HeatMapLegendTitleTextStyle();

        public void UpdateProperties(HeatMapLegendTitleTextStyle titleValue)
        {
            TextStyle = titleValue;
        }

        /// <summary>
        /// The child content of HeatMapLegendTitle.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            legendParent?.UpdateProperties("Title", this);
            this.UpdateProperties(this.TextStyle);
        }

        internal override void ComponentDispose()
        {
            legendParent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapLegendTitle>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
