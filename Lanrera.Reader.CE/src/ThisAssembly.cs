using ComVisibleAttribute = System.Runtime.InteropServices.ComVisibleAttribute;
using InternalsVisibleToAttribute = System.Runtime.CompilerServices.InternalsVisibleToAttribute;

/// <content>
/// Assembly-level attributes.
/// </content>
internal sealed class ThisAssembly
{
    /// <summary>
    /// The assembly version.
    /// </summary>
    internal const string AssemblyVersion = "0.3.0.0";

    /// <summary>
    /// The assembly file version.
    /// </summary>
    internal const string AssemblyFileVersion = "0.3.2.64456";

    /// <summary>
    /// The assembly informational version.
    /// </summary>
    internal const string AssemblyInformationalVersion = "0.3.2+gc8fb39a87c";

    /// <summary>
    /// The simple name of this assembly.
    /// </summary>
    internal const string AssemblyName = "PInvoke.Windows.Core";

    /// <summary>
    /// The full hex-encoded public key of the assembly.
    /// </summary>
    internal const string PublicKey = "0024000004800000940000000602000000240000525341310004000001000100192578b5fee23e7d3f6a1b37bf9dd63d8acb2518a2bf9b7a6bbf42e0aebd685a3333b49f4e3611b31b13142cd1499f9336ed4b5de9d10b01d20dc05905dea0173d3b33c4ca71cd76108336a0fcd589169f46c03a8b65b3b8f66f70c1aa0b0451053c5c767d63e1aacb30c9aeebd83f306efff33c730998d17267bc100c88caac";

    /// <summary>
    /// The public key token of the assembly.
    /// </summary>
    internal const string PublicKeyToken = "9e300f9f87f04a7a";

    /// <summary>
    /// The configuration the assembly is built for.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The root namespace for this assembly.
    /// </summary>
    internal const string RootNamespace = "PInvoke";

    private ThisAssembly()
    {
    }
}
