using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapEvents` directive represents the Heatmap Events of the HeatMap control.
    /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapEvents`).
    /// </summary>
    /// <seealso cref="HeatMap"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data" XDataMapping="Day" ValueMapping="Color" YDataMapping="Hours"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapEvents CellClicked="CellClick"&gt;&lt;/HeatMapEvents&gt;
    /// &lt;/SfHeatMap&gt;
    ///
    /// @functions {
    ///     private void toolTipCellClick(CellClickEventArgs arg)
    ///     {
    ///         &lt;!--code block--&gt;
    ///     }
    /// }
    /// </code>
    /// </summary>
    public class HeatMapEvents : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to IHeatMap interface.
        /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapEvents`).
        /// </summary>
        [CascadingParameter]
        internal IHeatMap Parent { get; set; }

        /// <summary>
        /// Triggered when click the cell.
        /// </summary>
        [Parameter]
        public EventCallback<CellClickEventArgs> CellClicked { get; set; }

        /// <summary>
        /// Triggered when cell selected.
        /// </summary>
        [Parameter]
        public EventCallback<SelectedEventArgs> CellSelected { get; set; }

        /// <summary>
        /// Triggered when the control has been rendered.
        /// </summary>
        [Parameter]
        public EventCallback<object> Created { get; set; }

        /// <summary>
        /// Triggered every time when the HeatMap is destroyed.
        /// </summary>
        [Parameter]
        public EventCallback<object> Destroyed { get; set; }

        /// <summary>
        /// Triggered on loading the event.
        /// </summary>
        [Parameter]
        public EventCallback<LoadedEventArgs> OnLoad { get; set; }

        /// <summary>
        /// Triggered on loading the event.
        /// </summary>
        [Parameter]
        public EventCallback<LoadedEventArgs> Loaded { get; set; }

        /// <summary>
        /// Event triggers when page resized.
        /// </summary>
        [Parameter]
        public EventCallback<ResizeEventArgs> Resized { get; set; }

        /// <summary>
        /// Triggered before cell content render.
        /// </summary>
        [Parameter]
        public EventCallback<TooltipEventArgs> TooltipRendering { get; set; }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            Parent?.UpdateChildProperties("event", this);
        }

        internal override void ComponentDispose()
        {
            this.Parent = null;
        }
    }
}
