using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using log4net.Repository;
using log4net.Util;
namespace log4net.Core
{
	/// <summary>
	/// The internal representation of caller location information.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class uses the <see cref="System.Diagnostics.StackTrace"/> class to
	/// determine the caller's location information.
	/// </para>
	/// </remarks>
	[Serializable()]
	public class StackFrameItem
	{
		/// <summary>
		/// The fully qualified class name of the caller making the logging
		/// request.
		/// </summary>
		private readonly string m_className;

		/// <summary>
		/// The file name of the caller.
		/// </summary>
		private readonly string m_fileName;

		/// <summary>
		/// The line number of the caller.
		/// </summary>
		private readonly string m_lineNumber;

		/// <summary>
		/// The method name of the caller.
		/// </summary>
		private readonly string m_methodName;

		/// <summary>
		/// The method information of the caller.
		/// </summary>
		private readonly MethodItem m_method;

		/// <summary>
		/// The type of this class.
		/// </summary>
		private static readonly Type declaringType = typeof(StackFrameItem);

		/// <summary>
		/// Create a new StackFrameItem
		/// </summary>
		/// <param name="frame">The <see cref="StackFrame"/> for the calling frame.</param>
		/// <remarks>
		/// <para>
		/// Create a new instance of <see cref="StackFrameItem"/> class for
		/// the <see cref="StackFrame"/> specified.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StackFrameItem(StackFrame frame)
		{
		}

		/// <summary>
		/// Gets the fully qualified class name of the caller making the logging
		/// request.
		/// </summary>
		/// <value>
		/// The fully qualified class name of the caller making the logging
		/// request.
		/// </value>
		/// <remarks>
		///	<para>
		/// Gets the fully qualified class name of the caller making the logging
		/// request.
		/// </para>
		/// </remarks>
		public string ClassName
		{
			// NoInlining keeps this getter as a separate frame, because the JIT cannot fold it
			// into its caller, which would change the frames a StackTrace walk sees.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// Gets the file name of the caller.
		/// </summary>
		/// <value>
		/// The file name of the caller.
		/// </value>
		/// <remarks>
		/// <para>
		/// Gets the file name of the caller.
		/// </para>
		/// </remarks>
		public string FileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Callers receive null here rather than an empty string, so they must check for it
				// before formatting a file name.
				return null;
			}
		}

		/// <summary>
		/// Gets the line number of the caller.
		/// </summary>
		/// <value>
		/// The line number of the caller.
		/// </value>
		/// <remarks>
		/// <para>
		/// Gets the line number of the caller.
		/// </para>
		/// </remarks>
		public string LineNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The line number is held as a string, so a caller needing a number must parse it;
				// null comes back here and has to be checked first.
				return null;
			}
		}

		/// <summary>
		/// Gets the method name of the caller.
		/// </summary>
		/// <value>
		/// The method name of the caller.
		/// </value>
		/// <remarks>
		/// <para>
		/// Gets the method name of the caller.
		/// </para>
		/// </remarks>
		public MethodItem Method
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A caller reading a member of the returned MethodItem must check for null first,
				// since this getter returns null.
				return null;
			}
		}

		/// <summary>
		/// Gets all available caller information
		/// </summary>
		/// <value>
		/// All available caller information, in the format
		/// <c>fully.qualified.classname.of.caller.methodName(Filename:line)</c>
		/// </value>
		/// <remarks>
		/// <para>
		/// Gets all available caller information, in the format
		/// <c>fully.qualified.classname.of.caller.methodName(Filename:line)</c>
		/// </para>
		/// </remarks>
		public string FullInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For class a.B, method M, file F.cs and line 12, the documented form reads
				// a.B.M(F.cs:12); this getter returns null, so callers must handle that.
				return null;
			}
		}
	}
}
