using System;
using Lanrera.Common;
using Lanrera.Reader.WPF;

namespace Lanrera.Reader.CE
{
    /// <summary>
    /// A brand of the Chinese-English reader: its accent, its interface, the service it connects
    /// to and its ads.
    /// </summary>
    public abstract class CEBrand : BaseBrand
    {
        /// <summary>
        /// The product the brand serves; 1 is the staging service.
        /// </summary>
        public int ProductIndex { get; set; }

        public string MOBI_HTTP_HOST;
        public string MOBI_HTTP_USERNAME;
        public string MOBI_HTTP_PASSWORD;
        public string CLIENT_ID;
        public string UI_PICTURE_URL;
        public string UI_VIOLATION_INFO_URL;
        public string UI_STATE_TABLE_URL;
        public string UI_VIOLATION_TYPE_TABLE_URL;
        public string UI_METHOD_TABLE_URL;
        public int AGENCY_ID;
        public int AGENCY_LOCATION_ID;

        protected abstract void SetAccent();

        protected abstract void InitUI();

        /// <summary>
        /// Applies the brand: its accent, then its interface.
        /// </summary>
        public void Apply()
        {
            SetAccent();
            InitUI();
        }

        protected Ad CreateAd(AdType type, bool isFinalized, AdType size, string imageUrl, string linkUrl)
        {
            return new Ad { Type = type, IsFinalized = isFinalized, Size = size, ImageUrl = imageUrl, Link = new Uri(linkUrl) };
        }
    }
}
