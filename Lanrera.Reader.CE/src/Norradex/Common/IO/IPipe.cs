using System;

namespace Norradex.Common.IO
{
    public delegate void PipeReadEventHandler(object sender, PipeReadEventArgs e);

    /// <summary>
    /// One end of a named-pipe link.
    /// </summary>
    public interface IPipe
    {
        event EventHandler PipeConnected;
        event EventHandler PipeClosed;
        event PipeReadEventHandler PipeRead;

        string Name { get; set; }
        bool IsConnected { get; }
        string ConnectedTo { get; }

        void Init();
        void ReadAsync();
        void SendAsync(string msg);
        void Close();
    }

    /// <summary>
    /// The client end, which connects to a pipe another process serves.
    /// </summary>
    public interface IPipeClient : IPipe, ICloneable
    {
        void Connect(string name);
        void ConnectAndReadAsync(string userAgent);
    }
}
