namespace Lanrera.Data.Sqlite
{
    /// <summary>
    /// See http://www.sqlite.org/c3ref/c_deny.html
    /// </summary>
    public enum UpdateEventType
    {
        /// <summary>
        /// ACTION_DELETE
        /// </summary>
        Delete = 9,

        /// <summary>
        /// ACTION_INSERT
        /// </summary>
        Insert = 18,

        /// <summary>
        /// ACTION_UPDATE
        /// </summary>
        Update = 23
    }
}
