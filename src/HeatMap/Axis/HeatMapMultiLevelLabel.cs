using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapMultiLevelLabel` directive represents the Multilevel labels properties of the HeatMap control in Blazor.
    /// </summary>
    public class HeatMapMultiLevelLabel : SfBaseComponent
    {
        /// <summary>
        /// Holds cascading parameter reference to HeatMapMultiLevelLabels.
        /// </summary>
        [CascadingParameter]
        private HeatMapMultiLevelLabels parent { get; set; }

        /// <summary>
        /// The child content of HeatMapMultiLevelLabel.
        /// </summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the properties for the border.<see cref="AxisLabelBorderModel" />
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated. Use HeatMapXAxisMultiLevelLabelBorder/HeatMapYAxisMultiLevelLabelBorder tag.")]
        public AxisLabelBorderModel Border { get; set; }

        /// <summary>
        /// Sets and gets to change the alignment for the multilevel labels. This property acceptable 
        /// values center, start and end.
        /// </summary>
        [Parameter]
        public Alignment Alignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Property to change the length of the category range.The default value is null.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated.Use HeatMapAxisMultiLevelCategories tag.")]
        public List<HeatMapAxisMultiLevelCategories> Categories { get; set; }

        /// <summary>
        /// Determines the overflow property that specifies whether to show text wrapping or trim. 
        /// This property acceptable values are "Trim" and "Wrap".
        /// </summary>
        [Parameter]
        public TextOverflow Overflow { get; set; } = TextOverflow.Wrap;

        /// <summary>
        /// Specifies the textstyle properties for series.
        /// </summary>
        [Parameter]
        [Obsolete("This property is deprecated.Use HeatMapAxisMultiLevelLabelsTextStyle tag.")]
        public HeatMapAxisMultiLevelLabelsTextStyle TextStyle { get; set; } = new HeatMapAxisMultiLevelLabelsTextStyle();

        internal void UpdateProperty(string key, object labelValue)
        {
            if (key == "Categories")
            {
                this.Categories ??= new List<HeatMapAxisMultiLevelCategories>();
                this.Categories.Add((HeatMapAxisMultiLevelCategories)labelValue);
            }
            else if (key == "TextStyle")
            {
                this.TextStyle = (HeatMapAxisMultiLevelLabelsTextStyle)labelValue;
            }
        }

        /// <summary>
        /// Method invoked when the compoenent is ready to start, having received its
        /// initial parameters from its parent in the render tree.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            parent?.UpdateProperty(this);
        }

        internal override void ComponentDispose()
        {
            parent = null;
            ChildContent = null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<HeatMapMultiLevelLabel>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            builder.CloseComponent();
        }
    }
}
