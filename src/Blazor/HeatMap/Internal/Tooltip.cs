using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Syncfusion.Blazor.HeatMap.Internal
{
    /// <summary>
    /// Connects the heat map to its tooltip, which is drawn through JS interop.
    /// </summary>
    class Tooltip<TValue>
    {
        /// <summary>
        /// Sf HeatMap
        /// </summary>
        private SfHeatMap<TValue> heatMapInstance;

        /// <summary>
        /// isremove
        /// </summary>
        internal bool IsRemove { get; set; }

        /// <summary>
        /// inverted
        /// </summary>
        internal bool Inverted { get; set; }

        /// <summary>
        /// xvalue
        /// </summary>
        internal double ValueX { get; set; }

        /// <summary>
        /// yvalue
        /// </summary>
        internal double ValueY { get; set; }

        /// <summary>
        /// text
        /// </summary>
        internal List<string> Text { get; set; }

        /// <summary>
        /// headertext
        /// </summary>
        internal string HeaderText { get; set; }

        /// <summary>
        /// Header
        /// </summary>
        internal string Header { get; set; }

        /// <summary>
        /// Formatted text
        /// </summary>
        internal List<string> FormattedText { get; set; } = new List<string>();

        /// <summary>
        /// js
        /// </summary>
        internal IJSRuntime JSRuntime { get; set; }

        /// <summary>
        /// isTooltip
        /// </summary>
        private bool isTooltip { get; set; }

        /// <summary>
        /// TemplateTooltip
        /// </summary>
        internal HeatMapTooltipComponent TemplateTooltip { get; set; }

        /// <summary>
        /// TextStyle
        /// </summary>
        internal FontModel TextStyle { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sfHeatMap">sfHeatMap</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Tooltip(SfHeatMap<TValue> sfHeatMap)
        {
            this.heatMapInstance = sfHeatMap;
        }

        /// <summary>
        /// renders a tooltip again in hover state.
        /// </summary>
        /// <param name="currentRect">currentRect</param>
        /// <returns>render tooltip async</returns>
        internal async Task RenderTooltip(object currentRect)
        {
            // The id passed here must match the ID given to the tooltip component in
            // RenderTooltipElements.
            await this.heatMapInstance.InvokeMethod("sfBlazor.HeatMap.renderTooltip", this.heatMapInstance.Element, this.heatMapInstance.ID + "_tooltip", this.heatMapInstance, currentRect, this.heatMapInstance.InitialClipRect);
        }

        /// <summary>
        /// Tooltip mouse move
        /// </summary>
        internal void MouseMoveHandler()
        {
            this.GetTooltipElement(this.isTooltip);
        }

        /// <summary>
        /// method to initialize tooltip.
        /// </summary>
        internal void TooltipInitialize()
        {
            // Either setting turns the tooltip on. Otherwise TooltipContent is left as it was.
            if (this.heatMapInstance.TooltipSettings.Enable || this.heatMapInstance.ShowTooltip)
            {
                this.heatMapInstance.TooltipContent = this.RenderTooltipElements();
            }
        }

        /// <summary>
        /// method to set the tooltip header and reset the formatted text.
        /// </summary>
        /// <param name="isTooltip">isTooltip</param>
        internal virtual void GetTooltipElement(bool isTooltip)
        {
            // The default header is the x label in bold. "${point.x}" stays literal text in this
            // class.
            this.Header = this.heatMapInstance.TooltipSettings.Header == null ? "<b>${point.x}</b>" : this.heatMapInstance.TooltipSettings.Header;
            // The list is replaced on each move so no text from the previous cell carries over.
            this.FormattedText = new List<string>();
        }

        /// <summary>
        /// Render Tooltip Template
        /// </summary>
        /// <returns>render tooltip element template</returns>
        private RenderFragment RenderTooltipElements()
        {
            return builder =>
            {
                int seq = 0;
                builder.OpenComponent<HeatMapTooltipComponent>(seq++);
                Dictionary<string, object> heatMapTooltip = new Dictionary<string, object>()
                    {
                        { "ID", this.heatMapInstance.ID + "_tooltip" },
                        { "Class", "ejSVGTooltip" },
                        { "Style", "pointer-events:none; position:absolute;z-index: 1" },
                    };

                builder.AddMultipleAttributes(seq++, heatMapTooltip);
                // Keeps the rendered component instance in TemplateTooltip once it is rendered.
                builder.AddComponentReferenceCapture(seq++, (object ins) => { this.TemplateTooltip = (HeatMapTooltipComponent)ins; });
                builder.CloseComponent();
            };
        }
    }
}
