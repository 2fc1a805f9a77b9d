using Microsoft.AspNetCore.Components;
using System;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The `HeatMapXAxisMultiLevelLabelBorder` directive represents the Border properties of the HeatMap control in Blazor.
    /// It must not be contained in HeatMapMultiLevelLabel component (`HeatMapMultiLevelLabel:HeatMapXAxisMultiLevelLabelBorder`).
    /// </summary>
    public class HeatMapXAxisMultiLevelLabelBorder : SfBaseComponent
    {
        /// <summary>
        /// The child content of HeatMapXAxisMultiLevelLabelBorder.
        /// </summary>
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Sets and gets to change the color of the multilevel label border.
        /// <br />
        /// Default value of Color is empty, then axis label bottom border color is set as "#dddddd" and left border color is set as "#dddddd".
        /// </summary>
        [Parameter]
        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Sets and gets to change the type of the multilevel label. This property acceptable 
        /// values square, rectangle, round and curve.
        /// </summary>
        [Parameter]
        public BorderType Type { get; set; }

        /// <summary>
        /// Sets and gets to change the width of the multilevel label border.
        /// </summary>
        [Parameter]
        public int Width { get; set; }

        internal override void ComponentDispose()
        {
            ChildContent = null;
        }
    }
}
