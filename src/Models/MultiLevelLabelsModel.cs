using System;
using System.Collections.Generic;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    ///  Defines the structure for multi level labels.
    /// </summary>
    public class MultiLevelLabelsModel
    {
        /// <summary>
        /// Set the options to customize the border of the multi level labels.
        /// </summary>
        [Obsolete]
        public AxisLabelBorderModel Border { get; set; }

        /// <summary>
        /// Sets the options to customize the categories of the multi level labels.
        /// </summary>
        public List<MultiLevelCategoriesModel> Categories { get; set; }

        /// <summary>
        /// Options to align the multi level labels.
        /// </summary>
        public Alignment Alignment { get; set; } = Alignment.Center;

        /// <summary>
        /// Options to overflow the multi level labels.
        /// </summary>
        public TextOverflow Overflow { get; set; } = TextOverflow.Wrap;

        /// <summary>
        /// Sets the options to customize the appearance of the multi level labels.
        /// </summary>
        public FontModel TextStyle { get; set; }
    }
}
