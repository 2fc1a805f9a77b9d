using Microsoft.AspNetCore.Components;
using System;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the SVGTooltip
    /// </summary>
    public class SVGTooltip
    {
        /// <summary>
        /// Sets the background color of the tooltip.
        /// </summary>
        public string Fill { get; set; }

        /// <summary>
        /// Sets the html content to the Parent element of the tooltip.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Sets the options to customize the border.
        /// </summary>
        [Obsolete("This class is deprecated and will no longer be used")]
        public TooltipBorderModel Border { get; set; }

        /// <summary>
        /// Custom Info to show in tool tip
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Sets the options to customize the info present in the
        /// tooltip like color, fontFamily, fontSize, fontStyle,
        /// fontWeight, opacity.
        /// </summary>
        public FontModel TextStyle { get; set; }
    }
}
