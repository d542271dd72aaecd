/*
 * Kinds of server-sent event item: id, data, message, empty or error.
 */
namespace Microsoft.AspNet.SignalR.Client.Transports.ServerSentEvents
{
    public enum EventType
    {
        Id,
        Data,
        Message,
        Empty,
        Error,
    }
}
