using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.JSInterop;
using Syncfusion.Blazor;
using Syncfusion.Blazor.HeatMap;
using Syncfusion.Blazor.HeatMap.Internal;
using System;
using System.Threading.Tasks;
namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the HeatMap Cell settings.
    /// </summary>
    public class HeatMapCellSettings : SfBaseComponent
    {
        /// <summary>
        /// Get the parent component (SfHeatMap) instance
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Get the child content of the cell settings
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }
        private CellType tileType { get; set; }

        /// <summary>
        /// Sets the type of the bubble represented for the heat map.
        /// </summary>
        [Parameter]
        public BubbleType BubbleType { get; set; } = HeatMap.BubbleType.Color;

        /// <summary>
        /// Sets the bubble type of the HeatMap
        /// </summary>
        private BubbleType bubbleType { get; set; } = HeatMap.BubbleType.Color;

        /// <summary>
        /// Toggles the visibility of cell border.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapCellBorder tag")]
        public HeatMapCellBorder Border { get; set; } = new HeatMapCellBorder();

        /// <summary>
        /// Sets the size of the bubble.
        /// </summary>
        [Obsolete("This property is deprecated. Use HeatMapBubbleSize tag")]
        [Parameter]
        public HeatMapBubbleSize BubbleSize { get; set; }

        /// <summary>
        /// Sets the boolean value for enabling cell highlighting feature
        /// </summary>
        [Parameter]
        public bool EnableCellHighlighting { get; set; } = true;

        /// <summary>
        /// Sets the value to format the cell label.
        /// </summary>
        [Parameter]
        public string Format { get; set; } = string.Empty;

        /// <summary>
        /// Set the boolean value to toggle the size orientation support of bubble
        /// in the HeatMap.
        /// </summary>
        [Parameter]
        public bool IsInversedBubbleSize { get; set; } = true;

        /// <summary>
        /// Set the boolean value to toggle the visibility of cell label.
        /// </summary>
        [Parameter]
        public bool ShowLabel { get; set; } = true;

        /// <summary>
        /// Sets the boolean value to toggle the visibility of cell label.
        /// </summary>
        private bool showLabel { get; set; } = true;

        /// <summary>
        /// Sets the TextStyle options for the cell labels.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapCellTextStyle tag")]
        public HeatMapCellTextStyle TextStyle { get; set; } = new HeatMapCellTextStyle();
        
        /// <summary>
        /// Sets the type of the cell.
        /// </summary>
        [Parameter]
        public CellType TileType { get; set; }

        /// <summary>
        /// Method used to update the property changes to child content.
        /// </summary>
        /// <param name="key">Get the parameter key as string</param>
        /// <param name="cellValue">Get the parameter value as object</param>
        internal void UpdateProperties(string key, object cellValue)
        {
            // Updating the "BubbleSize" property from child component to parent component
            if (key == "BubbleSize")
            {
                this.BubbleSize = (HeatMapBubbleSize)cellValue;
            }

            // Updating the "TextStyle" property from child component to parent component
            if (key == "TextStyle")
            {
                this.TextStyle = (HeatMapCellTextStyle)cellValue;
            }

            // Updating the "Border" property from child component to parent component
            if (key == "Border")
            {
                this.Border = (HeatMapCellBorder)cellValue;
            }
        }

        /// <summary>
        /// Gets called when the component get initialized.
        /// </summary>
        /// <returns>returns task.</returns>
        protected async override Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            tileType = TileType;
            bubbleType = this.BubbleType;
            showLabel = this.ShowLabel;
            parent.UpdateChildProperties("cellSettings", this);
            this.UpdateProperties("BubbleSize", this.BubbleSize);          
        }

        /// <summary>
        /// Gets called when the parameters of the component are set.
        /// </summary>
        /// <returns>returns task.</returns>
        protected async override Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            tileType = NotifyPropertyChanges("CellSettings", TileType, tileType);
            bubbleType = NotifyPropertyChanges("CellSettings", this.BubbleType, bubbleType);
            showLabel = NotifyPropertyChanges("CellSettings", this.ShowLabel, showLabel);
            if (IsRendered && PropertyChanges.Count > 0)
            {
                await parent.PropertyChange(PropertyChanges);
                PropertyChanges.Clear();
            }
        }

        /// <summary>
        /// Used to dispose the existing formtree values in heatmap.
        /// </summary>
        internal override void ComponentDispose()
        {
            this.parent = null;
            this.ChildContent = null;
        }

        /// <summary>
        /// Renders the child content with this component as cascading value.
        /// </summary>
        /// <param name="builder">Get the render tree builder</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapCellSettings>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
