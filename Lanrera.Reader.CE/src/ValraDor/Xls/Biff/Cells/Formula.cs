using System.ComponentModel;
using ValraDor.Xls.Biff.Cells;

namespace ValraDor.Xls.Biff.Cells
{
    /// <summary>
    /// Contains cell data of type "formula".
    /// </summary>
    [LicenseProvider(typeof(mDS.ValraDor.RuntimeLicenseProvider))]
    internal class Formula : FormattedCell
    {
        #region -- Public Types --

        /// <summary>
        /// Describes the type of value.
        /// </summary>
        public enum ValueType : byte
        {
            /// <summary>
            /// These members have no explicit values, so String is 0, Boolean 1, Error 2, Empty 3
            /// and Numeric 4. Reordering or inserting members changes those byte values.
            /// </summary>
            String,
            Boolean,
            Error,
            Empty,
            Numeric
        }

        #endregion

        /// <summary>
        /// Cell value.
        /// </summary>
        public string Value;

        /// <summary>
        /// Describes value type of cell.
        /// </summary>
        public ValueType Type;
    }
}
