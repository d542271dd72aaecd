namespace Norradex.Common.Windows
{
    /// <summary>
    /// Base of the browser add-on installers.
    /// </summary>
    public abstract class BrowserExt
    {
        /// <summary>
        /// Removes what the add-on left outside the registry; nothing by default.
        /// </summary>
        public virtual void CleanupNonRegistry()
        {
        }
    }
}
