using System;

namespace Lanrera.Common
{
    /// <summary>
    /// A source of log and status notifications.
    /// </summary>
    public interface INotify
    {
        event EventHandler<NotifyEventArgs> NotifyReceived;
    }
}
