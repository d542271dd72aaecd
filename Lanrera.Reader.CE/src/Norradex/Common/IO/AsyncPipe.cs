/*
 * Lays the groundwork for a named-pipe endpoint that exchanges JSON text and raw bytes. Subclasses
 * supply Init, ReadAsync, the byte-level SendAsync and the connection check. The base turns
 * strings into UTF-8 bytes and runs a handshake: sendPipeSpecs sends the local Name as a PipeSpec,
 * and readPipeSpecs takes the peer's PipeSpec to fill ConnectedTo and raise PipeConnected. Close
 * releases resources before raising PipeClosed.
 */
using Norradex.Common;
using Newtonsoft.Json;
using System;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Norradex.Common.IO
{
    public abstract class BasePipe : IPipe, IDisposable
    {
        protected readonly JsonSerializerSettings jsonSettings;

        public BasePipe(string pipeName) {
            PipeName = pipeName;
            jsonSettings = new JsonSerializerSettings();
            // Enums serialized with these settings are written as their names, not numbers.
            jsonSettings.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());
        }

        #region Events

        public event EventHandler PipeClosed;

        protected virtual void OnPipeClosed(EventArgs e) {
            if (PipeClosed != null) PipeClosed(this, e);
        }

        private void ProcessPipeClosed(object sender, EventArgs e) {
        }

        /// <summary>
        /// Raised when Pipe is connected.
        /// </summary>
        public event EventHandler PipeConnected;

        protected virtual void OnPipeConnected(EventArgs e) {
            if (PipeConnected != null) PipeConnected(this, e);
        }

        public event PipeReadEventHandler PipeRead;

        protected virtual void OnPipeRead(PipeReadEventArgs e) {
            if (PipeRead != null) PipeRead(this, e);
        }

        #endregion Events

        #region Methods


        /// <summary>
        /// For example "é" encodes to two bytes before reaching the abstract byte overload.
        /// </summary>
        public virtual void SendAsync(string msg) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(msg);
            SendAsync(bytes);
        }

        public abstract void Init();

        /// <summary>
        /// Dispose runs first, so PipeClosed handlers see the pipe already released.
        /// </summary>
        public virtual void Close() {
            Dispose();
            OnPipeClosed(new EventArgs());
        }

        public virtual void Dispose() {
        }

        protected virtual void sendPipeSpecs() {
            SendAsync(JsonConvert.SerializeObject(new PipeSpec { Name = Name }, jsonSettings));
        }


        protected virtual void readPipeSpecs(string json) {
            PipeSpec remoteSpecs = JsonConvert.DeserializeObject<PipeSpec>(json);
            // ConnectedTo is set before PipeConnected fires, so handlers can read the peer's name.
            ConnectedTo = remoteSpecs.Name;
            OnPipeConnected(new EventArgs());
        }

        public abstract void ReadAsync();

        public abstract void SendAsync(byte[] bytes);

        #endregion Methods

        #region Properties

        public string Name { get; set; }

        public string PipeName { get; private set; }

        /// <summary>
        /// Evaluated anew on each read through the subclass's getIsConnected.
        /// </summary>
        public bool IsConnected { get { return getIsConnected(); } }

        protected abstract bool getIsConnected();

        public string ConnectedTo { get; private set; }

        #endregion Properties
    }

    public class PipeSpec
    {
        public string Name { get; set; }

    }
}
