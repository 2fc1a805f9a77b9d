namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Stores the value when toggle the legend on checkbox click.
    /// </summary>
    internal class LegendToggleCollection
    {
        /// <summary>
        /// Stores the start value for paletteColor model.
        /// </summary>
        public double? StartValue { get; set; }

        /// <summary>
        /// Stores the visible value for legend on checkbox click.
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Stores the end value for paletteColor model.
        /// </summary>
        public double? EndValue { get; set; }

        /// <summary>
        /// Stores the value for palette color model.
        /// </summary>
        public double? Value { get; set; }
    }
}
