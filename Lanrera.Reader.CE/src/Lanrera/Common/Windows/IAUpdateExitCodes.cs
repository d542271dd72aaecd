namespace Lanrera.Common.Windows
{
    /// <summary>
    /// Exit code of the in-app updater process.
    /// </summary>
    public enum IAUpdateExitCodes
    {
        Success = 0,
    }
}
