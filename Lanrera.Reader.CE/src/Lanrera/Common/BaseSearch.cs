/*
 * Describes a search target whose results are reached by filling a link template with the encoded
 * query. Each settable property raises PropertyChanged so that bound listeners see the change.
 */
using System;
using System.ComponentModel;

using System.Text;

using System.Web;
using Protection;

namespace Lanrera.Common
{
    [LicenseProvider(typeof(ProtectionLicenseProvider))]
    public abstract class BaseSearch : INotifyPropertyChanged
	{
        #region Properties
        /// <summary>
        /// Converts the query to bytes using the encoding named by EncodingName, URL-encodes those
        /// bytes, and puts the result at the {0} slot of LinkTemplate. For example, UTF-8 and "a b"
        /// give "a+b", so the template "q={0}" yields "q=a+b".
        /// </summary>
        public string GenerateLink(string query)
		{
			string url = string.Format(LinkTemplate, HttpUtility.UrlEncode(Encoding.GetEncoding(EncodingName).GetBytes(query)));

			return url;
		}

		private string _Name;
		public string Name
		{
			get { return _Name; }
			set { _Name = value; NotifyPropertyChanged("Name"); }
		}

		private string _EncodingName;
		public string EncodingName
		{
			get { return _EncodingName; }
			set { _EncodingName = value; NotifyPropertyChanged("EncodingName"); }
		}

		private string _LinkTemplate;
		public string LinkTemplate
		{
			get { return _LinkTemplate; }
			// Raises a second notification for LinkTemplateShort so that listeners bound to that
			// name refresh as well.
			set { _LinkTemplate = value; NotifyPropertyChanged("LinkTemplate"); NotifyPropertyChanged("LinkTemplateShort"); }
		}

		private bool _IsBurst = true;
		public bool IsBurst
		{
			get { return _IsBurst; }
			set { _IsBurst = value; NotifyPropertyChanged("IsBurst"); }
		}

        #endregion
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Event Handling
        protected void NotifyPropertyChanged(String propertyName)
        {
            // When nothing is subscribed, no event is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
