using Microsoft.AspNetCore.Components;
using System.ComponentModel;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Contains options to customize the axis label border.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HeatMapCommonLabelBorder : SfBaseComponent
    {
        /// <summary>
        /// Specifies the content of the border.
        /// </summary>
        public RenderFragment ChildContent { get; set; }

        /// <summary>
        /// Specifies the color of the axis border.
        /// <para>Default value is #b5b5b5.</para>
        /// </summary>
        [Parameter]
        public string Color { get; set; } = "#b5b5b5";

        /// <summary>
        /// Specifies the style of the border.
        /// <para>The possible values are:</para>
        /// <para>Rectangle - Renders Rectangle on each label.</para>
        /// <para>Circle - Renders Circle on each label.</para>
        /// </summary>

        [Parameter]
        public BorderType Type { get; set; }

        /// <summary>
        /// Specifies the width of the border.
        /// <para>Default value is 0.</para>
        /// </summary>

        [Parameter]
        public int Width { get; set; }
    }
}
