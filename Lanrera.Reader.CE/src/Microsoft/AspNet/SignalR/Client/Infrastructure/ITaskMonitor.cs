/*
 * Receives notice when a tracked task starts and when it completes.
 */
namespace Microsoft.AspNet.SignalR.Client.Infrastructure
{
    internal interface ITaskMonitor
    {
        void TaskStarted();

        void TaskCompleted();
    }
}
