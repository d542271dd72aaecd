using System;
using System.Runtime.InteropServices;

namespace CSCore.DMO
{
    /// <summary>
    ///     Represents an enumeration item.
    /// </summary>
    public struct DmoEnumItem
    {
        /// <summary>
        /// A default instance has an empty CLSID and a null Name.
        /// </summary>
        private Guid _clsid;
        private string _name;

        /// <summary>
        ///     Gets or sets the CLSID.
        /// </summary>
        /// <value>The CLSID.</value>
        public Guid CLSID
        {
            get { return _clsid; }
            set { _clsid = value; }
        }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
