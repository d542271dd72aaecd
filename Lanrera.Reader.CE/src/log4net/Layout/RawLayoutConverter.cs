using System;

using log4net.Util;
using log4net.Util.TypeConverters;

namespace log4net.Layout
{
	/// <summary>
	/// Type converter to convert an <see cref="ILayout"/> into 
	/// an <see cref="IRawLayout"/>
	/// </summary>
    public class RawLayoutConverter : IConvertFrom
    {
        #region IConvertFrom Members

        /// <summary>
        /// Can the sourceType be converted to the type supported by this object
        /// </summary>
        /// <param name="sourceType">the type to convert</param>
        /// <returns>true if the conversion is possible</returns>
        /// <remarks>
        /// <para>
        /// Returns if this converter can convert objects of the specified 
        /// type to an <see cref="IRawLayout"/>
        /// </para>
        /// </remarks>
        public bool CanConvertFrom(System.Type sourceType)
        {
            // Every source type is reported as convertible. The real check is the cast in
            // ConvertFrom.
            return true;
        }

        /// <summary>
        /// Convert the source object to the type supported by this object
        /// </summary>
        /// <param name="source">the object to convert to an ILayout</param>
        /// <returns>the converted <see cref="IRawLayout"/></returns>
        /// <remarks>
        /// <para>
        /// Wraps the source <see cref="ILayout"/> in a
        /// <see cref="Layout2RawLayoutAdapter"/>.
        /// </para>
        /// </remarks>
        public object ConvertFrom(object source)
        {
			// The cast throws InvalidCastException if source is not an ILayout. A null source is
			// wrapped as a null layout, which only fails once Format runs.
			return new Layout2RawLayoutAdapter((ILayout)source);
       }




        #endregion
    }

}
