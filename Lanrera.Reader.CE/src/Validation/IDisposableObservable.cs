using System;

namespace Validation
{
	/// <summary>
	/// An interface implemented by an object that may tell the caller whether it's been disposed already.
	/// </summary>
	public interface IDisposableObservable : IDisposable
	{
		/// <summary>
		/// Gets a value indicating whether this object has been disposed.
		/// </summary>
		bool IsDisposed { get; }
	}
}
