/*
 * Provides static tracing entry points that callers invoke with a message GUID index, a message
 * number and a fixed set of typed arguments. The overloads differ only in the argument types that
 * follow those two integers: combinations of IntPtr, string, int and uint, or none at all. Every
 * method body is empty, so a call returns at once without reading its arguments or touching shared
 * state, and the calls need no particular order. The only constructor is private, so callers reach
 * the class solely through its static members.
 */
namespace Microsoft.Internal.ManagedWPP
{
  using Obfuscation;
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The component-model attribute links the class to a license provider type; no member shown here
  /// reads it.
  /// </summary>
  [LicenseProvider(typeof(Provider))]
  internal class WPP_161fc3f6768b8d0ff16e1bea1b999731
  {
    private static Guid[] messageGuids;

    // Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    private WPP_161fc3f6768b8d0ff16e1bea1b999731()
    {
    }

    /// <summary>
    /// Takes two strings after the identifiers. NoInlining stops the JIT from folding this empty
    /// call into its caller, so the call site stays a real method call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0")]
    internal static void WPP_ss(int messageGuidIndex, int messageNumber, string arg0, string arg1)
    {
    }

    /// <summary>
    /// SuppressMessage only silences the CA2122 code-analysis rule and has no effect at run time.
    /// The pointer is never dereferenced here, so IntPtr.Zero is accepted like any other value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_pus(int messageGuidIndex, int messageNumber, IntPtr arg0, uint arg1, string arg2)
    {
    }

    /// <summary>
    /// The pointer comes first, followed by two strings; null strings are never inspected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_pss(int messageGuidIndex, int messageNumber, IntPtr arg0, string arg1, string arg2)
    {
    }

    /// <summary>
    /// Takes only the pointer after the message index and number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_p(int messageGuidIndex, int messageNumber, IntPtr arg0)
    {
    }

    /// <summary>
    /// Takes a single string argument, which is never read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0")]
    internal static void WPP_s(int messageGuidIndex, int messageNumber, string arg0)
    {
    }

    /// <summary>
    /// Same shape as the two-string pointer overload, with a third string appended.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_psss(int messageGuidIndex, int messageNumber, IntPtr arg0, string arg1, string arg2, string arg3)
    {
    }

    /// <summary>
    /// The int follows the pointer, so negative values pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_pi(int messageGuidIndex, int messageNumber, IntPtr arg0, int arg1)
    {
    }

    /// <summary>
    /// Takes a uint after the pointer, so the value can never be negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_pu(int messageGuidIndex, int messageNumber, IntPtr arg0, uint arg1)
    {
    }

    /// <summary>
    /// Records only the message identifiers, with no payload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0")]
    internal static void WPP_NOARGS(int messageGuidIndex, int messageNumber)
    {
    }

    /// <summary>
    /// The pointer is followed by one string, which is not checked for null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("ManagedWPP", "1.23.0.0"), SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Marshal.SizeOf is safe to call from untrusted code.  The performance impact of a Demand would negate the speed offered by WPP tracing.")]
    internal static void WPP_ps(int messageGuidIndex, int messageNumber, IntPtr arg0, string arg1)
    {
    }
  }
}
