namespace PInvoke
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Various constants from winnt.h.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// A timeout value that indicates the call should wait indefinitely.
        /// </summary>
        public const int INFINITE = unchecked((int)0xffffffff); // From winbase.h

        /// <summary>
        ///  Number of data directories in the optional header. From WinNT.h
        /// </summary>
        public const int IMAGE_NUMBEROF_DIRECTORY_ENTRIES = 16;

        /// <summary>
        /// The length of a short section name in an image header. From WinNT.h
        /// </summary>
        public const int IMAGE_SIZEOF_SHORT_NAME = 8;
    }
}
