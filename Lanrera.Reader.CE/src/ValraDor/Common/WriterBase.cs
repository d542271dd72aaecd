/*
 * Writes text to a TextWriter that is supplied directly, wrapped around a Stream, or opened lazily
 * on a named file at the first write. Close and the explicit IDisposable.Dispose both go through
 * Dispose(true), after which WriteToStream and Flush throw ObjectDisposedException.
 */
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

    /// <summary>
    /// The writer's output: the same TextWriter as outputStream.
    /// </summary>
    protected TextWriter streamWriter { get { Init(); return outputStream; } }

    // Methods
    protected virtual void Dispose(bool disposing)
    {
        // A repeated Close or Dispose stops here.
        if (disposed)
            return;
        // A writer passed to a constructor is disposed too; with disposing false nothing is
        // released, yet the object still counts as disposed.
        if (disposing && outputStream != null)
            outputStream.Dispose();
        disposed = true;
    }

    protected void CheckDisposed()
    {
        if (disposed)
            throw new ObjectDisposedException(GetType().Name);
    }

    /// <summary>
    /// Opens the named file on first use; a null encoding writes UTF-8.
    /// </summary>
    protected void Init()
    {
        if (initialized)
            return;
        // Only the file-name path creates a writer, and it overwrites an existing file since
        // append is false.
        if (outputStream == null)
            outputStream = new StreamWriter(fileName, false, encoding ?? Encoding.UTF8);
        initialized = true;
    }

    protected void WriteToStream(string content)
    {
        CheckDisposed();
        Init();
        outputStream.Write(content);
    }

    void IDisposable.Dispose()
    {
        Dispose(true);
    }

    public void Close()
    {
        Dispose(true);
    }

    public void Flush()
    {
        CheckDisposed();
        // Before the first write no file is open, so nothing is flushed.
        if (outputStream != null)
            outputStream.Flush();
    }

    protected WriterBase()
    {
    }

    protected WriterBase(string fileName, Encoding encoding)
    {
        this.fileName = fileName;
        this.encoding = encoding;
    }

    protected WriterBase(TextWriter outputStream)
    {
        this.outputStream = outputStream;
    }

    protected WriterBase(Stream outputStream, Encoding encoding)
        : this(new StreamWriter(outputStream, encoding))
    {
        this.encoding = encoding;
    }
}
