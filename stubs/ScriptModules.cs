// Stand-in for the maker's Syncfusion.Blazor package: the names of its script modules.
using System;

namespace Syncfusion.Blazor
{
    /// <summary>
    /// The script modules a component can ask for.
    /// </summary>
    [Flags]
    public enum ScriptModules
    {
        /// <summary>No module.</summary>
        None = 0,

        /// <summary>The check box module.</summary>
        CheckBox = 1,

        /// <summary>The heatmap module.</summary>
        BlazorHeatMap = 2,

        /// <summary>The data manager module.</summary>
        DataManager = 4,

        /// <summary>The diagram module.</summary>
        BlazorDiagram = 8,
    }

    /// <summary>
    /// The script modules under the name the components combine them by.
    /// </summary>
    public static class SfScriptModules
    {
        /// <summary>The check box module.</summary>
        public const ScriptModules CheckBox = ScriptModules.CheckBox;

        /// <summary>The heatmap module.</summary>
        public const ScriptModules BlazorHeatMap = ScriptModules.BlazorHeatMap;
    }
}
