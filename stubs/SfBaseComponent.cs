// Stand-in for the maker's Syncfusion.Blazor package: the base class of every component here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace Syncfusion.Blazor
{
    /// <summary>
    /// The base of the components: property-change tracking, script calls and disposal.
    /// </summary>
    public abstract class SfBaseComponent : ComponentBase, IDisposable
    {
        private DotNetObjectReference<object> dotnetObjectReference;

        /// <summary>
        /// Gets or sets the browser's script runtime.
        /// </summary>
        [Inject]
        protected IJSRuntime JSRuntime { get; set; }

        /// <summary>
        /// Gets a value indicating whether the first render is done.
        /// </summary>
        protected bool IsRendered { get; private set; }

        /// <summary>
        /// Gets the properties changed since the last parameter set, by name.
        /// </summary>
        protected Dictionary<string, object> PropertyChanges { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Gets a reference to this component that the browser script calls back through.
        /// </summary>
        protected DotNetObjectReference<object> DotnetObjectReference => this.dotnetObjectReference ??= DotNetObjectReference.Create<object>(this);

        /// <summary>
        /// Gets or sets the script modules this component uses.
        /// </summary>
        protected ScriptModules ScriptModules { get; set; }

        /// <summary>
        /// Gets or sets the script modules the component's modules depend on.
        /// </summary>
        protected List<ScriptModules> DependentScripts { get; set; } = new List<ScriptModules>();

        /// <summary>
        /// Records a changed value under its name and returns the new value. Two arrays with the same items in the same order are unchanged.
        /// </summary>
        protected T NotifyPropertyChanges<T>(string propertyName, T publicValue, T privateValue)
        {
            if (!EqualityComparer<T>.Default.Equals(publicValue, privateValue) && !(publicValue is object[] newItems && privateValue is object[] oldItems && newItems.SequenceEqual(oldItems)))
            {
                this.PropertyChanges[propertyName] = publicValue;
            }

            return publicValue;
        }

        /// <summary>
        /// Calls a browser function by name.
        /// </summary>
        internal async Task InvokeMethod(string methodName, params object[] args)
        {
            await this.JSRuntime.InvokeVoidAsync(methodName, args);
        }

        /// <summary>
        /// Called once after the first render.
        /// </summary>
        internal virtual Task OnAfterScriptRendered()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when the component is disposed.
        /// </summary>
        internal virtual void ComponentDispose()
        {
        }

        /// <inheritdoc />
        protected override Task OnParametersSetAsync()
        {
            this.PropertyChanges.Clear();
            return base.OnParametersSetAsync();
        }

        /// <inheritdoc />
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
            if (firstRender)
            {
                this.IsRendered = true;
                await this.OnAfterScriptRendered();
            }
        }

        /// <summary>
        /// Disposes the component and its script reference.
        /// </summary>
        public void Dispose()
        {
            this.ComponentDispose();
            this.dotnetObjectReference?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
