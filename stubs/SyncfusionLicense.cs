// Stand-in for the maker's licence check (Syncfusion.Blazor package). No licence key exists here or may be
// made: the check always finds none registered and shows its notice; the component renders beside it.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor
{
    /// <summary>
    /// Shows the notice that no licence is registered.
    /// </summary>
    public class SyncfusionLicense : ComponentBase
    {
        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "sf-license-notice");
            builder.AddAttribute(2, "style", "padding: 4px 8px; border: 1px solid #e0b252; background: #fff8e5; color: #6b4e00; font: 13px sans-serif;");
            builder.AddContent(3, "No Syncfusion licence key is registered for this application.");
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Stand-in for the maker's resource manager: renders nothing.
    /// </summary>
    public class ResourceManager : ComponentBase
    {
    }
}
