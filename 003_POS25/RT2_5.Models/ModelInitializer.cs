using System;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks the method the runtime calls when the assembly is loaded (the attribute is not in net48's libraries).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace RT2_5.Models
{
    internal static class ModelInitializer
    {
        /// <summary>The relations are registered before any entity is used, so save order and key fix-up know them.</summary>
        [ModuleInitializer]
        internal static void RegisterRelations()
        {
            EntityRelations.Initialize();
        }
    }
}
