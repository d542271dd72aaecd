using System.Runtime.CompilerServices;
using Lanrera.Translate.Microsoft;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Lanrera.Tests
{
    internal static class AppSettingsFirst
    {
        /// <summary>
        /// Under Mono, the first use of System.Web (HttpUtility, which BaseSearch calls) puts its
        /// own configuration system in place, and this assembly's app settings then read as
        /// missing. The token service's address is read from them once, so it is read before any
        /// test runs.
        /// </summary>
        [ModuleInitializer]
        internal static void ReadTheTokenServiceAddress()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AdmAuthentication).TypeHandle);
        }
    }
}
