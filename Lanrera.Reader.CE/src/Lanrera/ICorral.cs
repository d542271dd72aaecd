/*
 * Declares a single read-only readerCorral property of type IReaderCorral for implementers to
 * expose.
 */
namespace Lanrera 
{
	public interface ICorral 
	{
		IReaderCorral readerCorral { get; }

	}
}
