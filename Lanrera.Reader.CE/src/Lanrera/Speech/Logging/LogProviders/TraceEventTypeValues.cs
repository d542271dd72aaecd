using System;
using System.Reflection;

namespace Lanrera.Speech.Logging.LogProviders
{
    /// <summary>
    /// A helper class for <see cref="System.Diagnostics.TraceEventType"/>.
    /// </summary>
    internal static class TraceEventTypeValues
    {
        /// <summary>
        /// The type.
        /// </summary>
        internal static readonly Type Type;

        /// <summary>
        /// The verbose.
        /// </summary>
        internal static readonly Int32 Verbose;

        /// <summary>
        /// The information.
        /// </summary>
        internal static readonly Int32 Information;

        /// <summary>
        /// The warning.
        /// </summary>
        internal static readonly Int32 Warning;

        /// <summary>
        /// The error.
        /// </summary>
        internal static readonly Int32 Error;

        /// <summary>
        /// The critical.
        /// </summary>
        internal static readonly Int32 Critical;

        /// <summary>
        /// Initializes static members of the <see cref="TraceEventTypeValues"/> class.
        /// </summary>
        static TraceEventTypeValues()
        {
            // TraceEventType is resolved by name from the assembly that holds Uri rather than
            // referenced directly.
            Assembly assembly = typeof(Uri).Assembly;
            if (assembly != null)
            {
                Type = assembly.GetType("System.Diagnostics.TraceEventType");
                // If the type is not found every level stays 0, so all mapped levels share the
                // same value.
                if (Type != null)
                {
                    // Names are matched case-sensitively, and each boxed enum value is unboxed to
                    // its underlying Int32.
                    Verbose = (Int32) Enum.Parse(Type, "Verbose", false);
                    Information = (Int32) Enum.Parse(Type, "Information", false);
                    Warning = (Int32) Enum.Parse(Type, "Warning", false);
                    Error = (Int32) Enum.Parse(Type, "Error", false);
                    Critical = (Int32) Enum.Parse(Type, "Critical", false);
                }
            }
        }
    }
}
