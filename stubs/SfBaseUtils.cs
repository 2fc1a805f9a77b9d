// Stand-in for the maker's Syncfusion.Blazor package: Syncfusion.Blazor.Internal.SfBaseUtils and Syncfusion.Blazor.Data.DataUtil.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.Internal
{
    /// <summary>
    /// Helpers shared by the components.
    /// </summary>
    public static class SfBaseUtils
    {
        /// <summary>
        /// Sets a key of the dictionary to the value, adding it when absent.
        /// </summary>
        public static void UpdateDictionary(string key, object value, Dictionary<string, object> dictionary)
        {
            if (dictionary != null)
            {
                dictionary[key] = value;
            }
        }

        /// <summary>
        /// Generates a unique element id with the prefix.
        /// </summary>
        public static string GenerateID(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Invokes the event callback, when one is set.
        /// </summary>
        public static async Task InvokeEvent<T>(EventCallback<T>? eventCallback, T eventArgs)
        {
            if (eventCallback.HasValue && eventCallback.Value.HasDelegate)
            {
                await eventCallback.Value.InvokeAsync(eventArgs);
            }
        }

        /// <summary>
        /// Converts the value to the type: returns it as it is when it is of that type already.
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            return value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, null);
        }
    }
}

namespace Syncfusion.Blazor.Data
{
    /// <summary>
    /// Data helpers.
    /// </summary>
    public static class DataUtil
    {
        /// <summary>
        /// Gets a field or property of the object by name; a dotted name walks nested objects.
        /// </summary>
        public static object GetObject(string nameSpace, object from)
        {
            object value = from;
            foreach (string name in nameSpace.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }

                Type type = value.GetType();
                PropertyInfo property = type.GetProperty(name);
                FieldInfo field = property == null ? type.GetField(name) : null;
                value = property != null ? property.GetValue(value) : field?.GetValue(value);
            }

            return value;
        }
    }
}
