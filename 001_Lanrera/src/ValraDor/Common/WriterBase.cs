namespace ValraDor.Common;

using System;
using System.IO;
using System.Text;

public abstract class WriterBase : IDisposable
{
    // Fields
    protected bool disposed;
    protected string fileName;
    protected bool initialized;
    protected TextWriter outputStream;
    protected Encoding encoding;

    // Methods
    protected abstract void Dispose(bool disposing);

    protected void CheckDisposed()
    {
    }

    protected void Init()
    {
    }

    /// <summary>
    /// Dispose is implemented explicitly, so callers reach it through IDisposable, for example in a
    /// using block. Subclasses supply the work through Dispose(bool).
    /// </summary>
    void IDisposable.Dispose()
    {
    }

    public void Close()
    {
    }

    public void Flush()
    {
    }

    protected WriterBase()
    {
    }
}
