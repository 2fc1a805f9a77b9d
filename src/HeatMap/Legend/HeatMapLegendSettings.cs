using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapLegendSettings` directive represents the Legend properties of the HeatMap control in Blazor.
    /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapLegendSettings`).
    /// </summary>
    /// <seealso cref="HeatMap"/>
    /// <code>
    /// &lt;SfHeatMap TValue="CloudinessDataModel"&gt;
    ///     &lt;HeatMapDataSourceSettings DataSource="DataService.Data"&gt;&lt;/HeatMapDataSourceSettings&gt;
    ///     &lt;HeatMapLegendSettings&gt;&lt;/HeatMapLegendSettings&gt;
    /// &lt;/SfHeatMap&gt;
    /// </code>
    public class HeatMapLegendSettings : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to IHeatMap.
        /// It must be contained in a HeatMap component (`SfHeatMap:HeatMapLegendSettings`).
        /// </summary>
        [CascadingParameter]
        private IHeatMap parent { get; set; }

        /// <summary>
        /// Sets and gets to change the alignment for the legend. This property acceptable 
        /// values center, start and end.
        /// <br />
        /// Default value of Alignment is "Center". It Sets the alignment for the legend. This property acceptable 
        /// values center, start and end.
        /// </summary>
        [Parameter]
        public Alignment Alignment { get; set; } = Alignment.Center;

        /// <summary>
        /// The child content of HeatMapLegendSettings.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets and gets the height of the PaletteColors.
        /// <br />
        /// Default value of Height is "null". Sets and gets the height of the PaletteColors.
        /// </summary>
        [Parameter]
        public string Height { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets the format of the legend label. The legend label can be customized by using the labelFormat property. 
        /// <br />
        /// Default value of LabelFormat is "null". Sets and gets the format of the legend label. The legend label can be customized by using the labelFormat property. 
        /// </summary>
        [Parameter]
        public string LabelFormat { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets the rendering type of legend.
        /// <br />
        /// Default value of LabelDisplayType is "None". Sets the rendering type of legend.
        /// </summary>
        [Parameter]
        public LabelDisplayType LabelDisplayType { get; set; }

        /// <summary>
        /// Sets and gets the position for the legend. This property acceptable
        /// values Top, Bottom, Left, and Right.
        /// <br />
        /// Default value of Position is "Auto". Sets and gets the position for the legend. This property acceptable
        /// values Top, Bottom, Left, and Right.
        /// </summary>
        [Parameter]
        public LegendPosition Position { get; set; }

        /// <summary>
        /// Last Position value seen, kept so OnParametersSetAsync can detect a change against the
        /// incoming parameter.
        /// </summary>
        private LegendPosition position { get; set; }

        /// <summary>
        /// Specifies whether to show the legend gradient pointer. 
        /// <br />
        /// Default value of ShowGradientPointer is "true". Triggers only while legend type is "Gradient"
        /// </summary>
        [Parameter]
        public bool ShowGradientPointer { get; set; } = true;

        /// <summary>
        /// Specifies whether legend labels need to be shown or not.
        /// <br />
        /// Default value of ShowLabel is "true". Sets and gets legend label is visible or not.
        /// </summary>
        [Parameter]
        public bool ShowLabel { get; set; } = true;

        /// <summary>
        /// Starts at true, matching ShowLabel's default, so an unchanged default compares equal on
        /// the first parameter pass.
        /// </summary>
        private bool showLabel { get; set; } = true;

        /// <summary>
        /// Sets and gets to customize the HeatMaps Gradient or Legend using textstyle.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapLegendTextStyle tag")]
        public HeatMapLegendTextStyle TextStyle { get; set; } = new HeatMapLegendTextStyle();

        /// <summary>
        /// Sets and gets the options to customize the Legend title.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapLegendTitle tag")]
        public HeatMapLegendTitle Title { get; set; } = new HeatMapLegendTitle();

        /// <summary>
        /// Specifies whether legend should be visible or not when click on legend.
        /// <br />
        /// Default value of ToggleVisibility is "true". Sets and gets whether toggle legend is visible or not.
        /// </summary>
        [Parameter]
        public bool ToggleVisibility { get; set; } = true;

        /// <summary>
        /// Specifies whether the legend should be visible or not.
        /// <br />
        /// Default value of Visible is "true". Sets and gets whether to show the legend or not.
        /// </summary>
        [Parameter]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Starts at true, matching Visible's default, so the first comparison sees no change
        /// unless the markup sets false.
        /// </summary>
        private bool visible { get; set; } = true;

        /// <summary>
        /// Sets and gets the width of the PaletteColors.
        /// <br />
        /// Default value of Width is "null". Sets and gets the width of the PaletteColors
        /// </summary>
        [Parameter]
        public string Width { get; set; } = string.Empty;

        /// <summary>
        /// Starts empty like Width, so only an explicitly supplied width differs on the first pass.
        /// </summary>
        private string width { get; set; } = string.Empty;

        /// <summary>
        /// Specifies whether to enable the smart legend. 
        /// </summary>
        [Parameter]
        public bool EnableSmartLegend { get; set; }

        private bool enableSmartLegend { get; set; }

        /// <summary>
        /// Only the exact keys "Title" and "TextStyle" have an effect; any other key is ignored. A
        /// value of the wrong type makes the cast throw InvalidCastException.
        /// </summary>
        public void UpdateProperties(string key, object legendValue)
        {
            if (key == "Title")
            {
                this.Title = (HeatMapLegendTitle)legendValue;
            }
            else if (key == "TextStyle")
            {
                this.TextStyle = (HeatMapLegendTextStyle)legendValue;
            }
        }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            // Seeds the tracked value before the first OnParametersSetAsync, so Position is
            // compared against itself rather than the enum default.
            this.position = this.Position;
            // Registers this instance with the enclosing heatmap; when there is no cascading
            // parent, registration is skipped.
            this.parent?.UpdateChildProperties("legendSettings", this);
        }

        /// <summary>
        /// Method invoked when the compoenent have received parameters from its parent in
        /// the render tree, and the incoming values have been assigned to properties.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            // Only Position, Width, EnableSmartLegend, Visible and ShowLabel are compared here.
            // Changes to other parameters, such as Alignment, are not forwarded by this method.
            // Each returned value replaces the tracked copy for the next pass.
            position = NotifyPropertyChanges("LegendSettings", Position, this.position);
            width = this.NotifyPropertyChanges("LegendSettings", this.Width, this.width);
            enableSmartLegend = this.NotifyPropertyChanges("LegendSettings", this.EnableSmartLegend, this.enableSmartLegend);
            visible = this.NotifyPropertyChanges("LegendSettings", this.Visible, this.visible);
            showLabel = this.NotifyPropertyChanges("LegendSettings", this.ShowLabel, this.showLabel);
            // Collected changes are pushed to the parent only after the heatmap has rendered. They
            // are then cleared so the same changes are not sent again on the next parameter
            // update.
            if (this.IsRendered && this.PropertyChanges.Count > 0)
            {
                await this.parent.PropertyChange(this.PropertyChanges);
                this.PropertyChanges.Clear();
            }
        }

        /// <summary>
        /// Releases the parent and child content references so a disposed settings object keeps
        /// neither alive.
        /// </summary>
        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }

        /// <summary>
        /// Wraps ChildContent in a cascading value of this instance, so nested components can
        /// receive these legend settings as a cascading parameter.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapLegendSettings>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
