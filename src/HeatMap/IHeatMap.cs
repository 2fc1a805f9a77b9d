using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// The heatmap as its child tags see it.
    /// </summary>
    public interface IHeatMap
    {
        /// <summary>
        /// Sets a child tag's settings on the heatmap.
        /// </summary>
        /// <param name="key">The name of the settings.</param>
        /// <param name="value">The child tag.</param>
        void UpdateChildProperties(string key, object value);

        /// <summary>
        /// Redraws the heatmap for the changed properties.
        /// </summary>
        /// <param name="propertyChanges">The changed properties by name.</param>
        /// <returns>A task that completes when the changes are applied.</returns>
        Task PropertyChange(Dictionary<string, object> propertyChanges);
    }
}
