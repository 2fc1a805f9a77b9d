using Syncfusion.Blazor;
using System.ComponentModel;

namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Base class of HeatMap event args.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BaseEventArgs
    {
        /// <summary>
        /// Gets a value indicating whether the event should be canceled.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
