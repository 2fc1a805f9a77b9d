using System;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Defines the structure to bind the HeatMap with the
    /// datasource. HeatMap will be generated based on the given data.
    /// </summary>
    [Obsolete("This class is deprecated and will no longer be used")]
    public class DataModel
    {
        /// <summary>
        /// Sets the field name within dataSource
        /// that refers to the color of the bubble.
        /// </summary>
        [Obsolete("This class is deprecated and will no longer be used")]
        public BubbleDataModel BubbleDataMapping { get; set; }

        /// <summary>
        /// Returns the type of the adaptor.
        /// </summary>
        public AdaptorType AdaptorType { get; set; } = Blazor.HeatMap.AdaptorType.None;

        /// <summary>
        /// Set the boolean value to indiacte whether the data source is
        /// JSON data or not.
        /// </summary>
        public bool IsJsonData { get; set; }

        /// <summary>
        /// Set the field name within dataSource
        /// that refers to the value of the Ellipse in heat map.
        /// </summary>
        public string ValueMapping { get; set; } = string.Empty;

        /// <summary>
        /// Set the field name within dataSource
        /// that refers to the X values of the Ellipse in heat map.
        /// </summary>
        public string XDataMapping { get; set; } = string.Empty;

        /// <summary>
        /// Set the field name within dataSource
        /// that refers to the Y values of the Ellipse in heat map.
        /// </summary>
        public string YDataMapping { get; set; } = string.Empty;
    }
}
