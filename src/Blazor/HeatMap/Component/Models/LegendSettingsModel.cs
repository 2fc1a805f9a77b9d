using System;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to add the customized legend in the
    /// heat map.
    /// </summary>
    [Obsolete("This class is deprecated and will no longer be used")]
    public class LegendSettingsModel
    {
        /// <summary>
        /// Sets the alignment of the legend items along the legend bounds.
        /// </summary>
        public Alignment Alignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Sets the option to toggle the visibility of the legend label.
        /// </summary>
        public bool EnableSmartLegend { get; set; }

        /// <summary>
        /// Sets the height of the legend rendering for vertical and
        /// horizontal alignment.
        /// </summary>
        public string Height { get; set; } = string.Empty;

        /// <summary>
        /// Set the boolean value to toggle the to place the gradient
        /// pointer label.
        /// </summary>
        public bool ShowGradientPointer { get; set; } = true;

        /// <summary>
        /// Set the boolean value to toggle the visibility of the
        /// legend label.
        /// </summary>
        public bool ShowLabel { get; set; } = true;

        /// <summary>
        /// Set the boolean value to enable or disable the enability
        /// of HeatMap series visibility towards the legend item click.
        /// </summary>
        public bool ToggleVisibility { get; set; } = true;

        /// <summary>
        /// Sets the boolean value to toggle the visibility of legend.
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Sets the width of the legend rendering for vertical and
        /// horizontal alignment.
        /// </summary>
        public string Width { get; set; } = string.Empty;

        /// <summary>
        /// Toggles the visibility of the legend label.
        /// </summary>
        public LabelDisplayType LabelDisplayType { get; set; }

        /// <summary>
        /// Sets the format for the legend label.
        /// </summary>
        public string LabelFormat { get; set; } = string.Empty;

        /// <summary>
        /// Toggles the legend position.
        /// </summary>
        public LegendPosition Position { get; set; }

        /// <summary>
        /// Sets the options to customize the legend text with color,
        /// font style, size and font family.
        /// </summary>
        public FontModel TextStyle { get; set; }

        /// <summary>
        /// Sets the options to customize the title in the HeatMap legend.
        /// </summary>
        public TitleModel Title { get; set; }
    }
}
