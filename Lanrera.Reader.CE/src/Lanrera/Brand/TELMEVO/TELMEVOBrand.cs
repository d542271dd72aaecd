/*
 * Sets up one brand on top of CEBrand: it fills the WPF application's resource dictionary with
 * named brushes, loads server, client, agency and table URL settings from the "SettingsDIYP"
 * configuration section, and fills the view model's ad list. InitUI runs InitProperties before
 * InitAds, because every ad URL is built from MOBI_HTTP_HOST, which InitProperties assigns. State
 * is shared through inherited members (ProductIndex, MOBI_HTTP_*, CLIENT_ID, AGENCY_*, UI_*) and
 * through the current App's Resources and ViewModel.
 */
using Lanrera.Reader.CE;
using Lanrera.Reader.CE.Models;
using Lanrera.Reader.WPF;
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Media;
using log4net;

namespace Lanrera.Brand.TELMEVO
{
	/// <summary>
	/// Holds only overrides of base brand hooks; every setting field it writes is inherited from
	/// CEBrand.
	/// </summary>
	public class TELMEVOBrand : CEBrand
	{
        /// <summary>
        /// One static logger for the type, used to trace the configuration values as InitProperties
        /// reads them.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(TELMEVOBrand));

        #region Constructor

        /// <summary>
        /// Does no work of its own; all setup happens through the overridden hooks below.
        /// </summary>
        public TELMEVOBrand()
		{
		}

		#endregion Constructor

		#region Brand Methods

		/// <summary>
		/// Initializes the accent and base style of controls
		/// </summary>
		protected override void SetAccent()
		{
            // A direct cast, so this throws InvalidCastException if the running application is not
            // App, unlike InitAds, which uses as and checks for null.
            App app = (App)Application.Current;
            SolidColorBrush accentBrush = new SolidColorBrush(Color.FromRgb(252, 110, 2));

            // Colors are compared rather than brush instances, because a new brush is created on
            // every call. If an existing "PageBackground" resource is not a SolidColorBrush, the
            // cast throws InvalidCastException.
            if 
			(
				!app.Resources.Contains("PageBackground") 
				|| ((SolidColorBrush)app.Resources["PageBackground"]).Color != accentBrush.Color
			)
			{
				app.Resources["PageBackground"] = accentBrush;
                // Nested on purpose: "PageBackgroundDark" is only checked when "PageBackground"
                // was just replaced, so if the page background already matches, the dark brush
                // stays as it is, even when it is absent.
                SolidColorBrush darkBrush = new SolidColorBrush(Color.FromRgb(25, 25, 25));
                if (!app.Resources.Contains("PageBackgroundDark") || ((SolidColorBrush)app.Resources["PageBackgroundDark"]).Color != darkBrush.Color)
				{
					app.Resources["PageBackgroundDark"] = darkBrush;
				}
			}

			// From here on, each key is added only when absent. A brush already defined under that
			// key, by XAML or an earlier call, keeps its value, and calling SetAccent again
			// changes none of these entries.
			if (!app.Resources.Contains("RequestLightBrush"))
			{
                app.Resources["RequestLightBrush"] = new SolidColorBrush(Color.FromRgb(34, 177, 76));
            }
            if (!app.Resources.Contains("RequestMediumBrush"))
            {
                app.Resources["RequestMediumBrush"] = new SolidColorBrush(Color.FromRgb(24, 128, 55));
            }
            // The Approved pair repeats the RGB values of the Request pair.
            if (!app.Resources.Contains("ApprovedLightBrush"))
            {
                app.Resources["ApprovedLightBrush"] = new SolidColorBrush(Color.FromRgb(34, 177, 76));
            }
            if (!app.Resources.Contains("ApprovedMediumBrush"))
            {
                app.Resources["ApprovedMediumBrush"] = new SolidColorBrush(Color.FromRgb(24, 128, 55));
            }
            if (!app.Resources.Contains("DeniedLightBrush"))
            {
                app.Resources["DeniedLightBrush"] = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            if (!app.Resources.Contains("DeniedMediumBrush"))
            {
                app.Resources["DeniedMediumBrush"] = new SolidColorBrush(Color.FromRgb(198, 13, 15));
            }
            if (!app.Resources.Contains("CanceledLightBrush"))
            {
                app.Resources["CanceledLightBrush"] = new SolidColorBrush(Color.FromRgb(255, 127, 39));
            }
            if (!app.Resources.Contains("CanceledMediumBrush"))
            {
                app.Resources["CanceledMediumBrush"] = new SolidColorBrush(Color.FromRgb(214, 90, 0));
            }
            // The Voided pair, and the Rejected pair below it, repeat the RGB values of the
            // Canceled pair.
            if (!app.Resources.Contains("VoidedLightBrush"))
            {
                app.Resources["VoidedLightBrush"] = new SolidColorBrush(Color.FromRgb(255, 127, 39));
            }
            if (!app.Resources.Contains("VoidedMediumBrush"))
            {
                app.Resources["VoidedMediumBrush"] = new SolidColorBrush(Color.FromRgb(214, 90, 0));
            }
            if (!app.Resources.Contains("RejectedLightBrush"))
            {
                app.Resources["RejectedLightBrush"] = new SolidColorBrush(Color.FromRgb(255, 127, 39));
            }
            if (!app.Resources.Contains("RejectedMediumBrush"))
            {
                app.Resources["RejectedMediumBrush"] = new SolidColorBrush(Color.FromRgb(214, 90, 0));
            }
            if (!app.Resources.Contains("PlatePrimaryBrush"))
            {
                app.Resources["PlatePrimaryBrush"] = new SolidColorBrush(Color.FromRgb(181, 230, 29));
            }
            if (!app.Resources.Contains("PlateSelectedBrush"))
            {
                app.Resources["PlateSelectedBrush"] = new SolidColorBrush(Color.FromRgb(255, 242, 0));
            }
            if (!app.Resources.Contains("MainMenuNavBarBackgroundLightBrush"))
            {
                app.Resources["MainMenuNavBarBackgroundLightBrush"] = new SolidColorBrush(Color.FromRgb(89, 183, 244));
            }

            if (!app.Resources.Contains("MainMenuNavBarBackgroundDarkBrush"))
            {
                app.Resources["MainMenuNavBarBackgroundDarkBrush"] = new SolidColorBrush(Color.FromRgb(39, 156, 215));
            }
            if (!app.Resources.Contains("MainMenuNavBarForegroundBrush"))
            {
                app.Resources["MainMenuNavBarForegroundBrush"] = new SolidColorBrush(Color.FromRgb(239, 239, 239));
            }

            if (!app.Resources.Contains("MainMenuNavBarForegroundLightBrush"))
            {
                app.Resources["MainMenuNavBarForegroundLightBrush"] = new SolidColorBrush(Color.FromRgb(197, 237, 255));
            }
            if (!app.Resources.Contains("HeaderMenuColorBrush"))
            {
                // ColorConverter parses an #AARRGGBB string, so the leading FF makes the color
                // fully opaque; the result is cast from object to Color. The same string is used
                // for the alert title and section frame brushes.
                app.Resources["HeaderMenuColorBrush"] = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF151B54"));
            }
            if (!app.Resources.Contains("CaptionColorBrush"))
            {
                app.Resources["CaptionColorBrush"] = new SolidColorBrush(Color.FromRgb(20, 220, 200));
            }
            // Uses the same RGB values as CaptionColorBrush and SectionLabelBackgroundBrush.
            if (!app.Resources.Contains("ButtonNormalColorBrush"))
            {
                app.Resources["ButtonNormalColorBrush"] = new SolidColorBrush(Color.FromRgb(20, 220, 200));
            }
            if (!app.Resources.Contains("ButtonNormalForegroundColorBrush"))
            {
                app.Resources["ButtonNormalForegroundColorBrush"] = new SolidColorBrush(Color.FromRgb(0, 150, 0));
            }
            if (!app.Resources.Contains("ButtonHoverColorBrush"))
            {
                app.Resources["ButtonHoverColorBrush"] = new SolidColorBrush(Color.FromRgb(80, 0, 245));
            }
            if (!app.Resources.Contains("AlertTitleColorBrush"))
            {
                app.Resources["AlertTitleColorBrush"] = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF151B54"));
            }
            // Service Request Section
            if (!app.Resources.Contains("SectionFrameColorBrush"))
            {
                app.Resources["SectionFrameColorBrush"] = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF151B54"));
            }
            if (!app.Resources.Contains("SectionLabelForegroundBrush"))
            {
                app.Resources["SectionLabelForegroundBrush"] = new SolidColorBrush(Color.FromRgb(255, 255, 255));
            }
            if (!app.Resources.Contains("SectionLabelBackgroundBrush"))
            {
                app.Resources["SectionLabelBackgroundBrush"] = new SolidColorBrush(Color.FromRgb(20, 220, 200));
            }
		}

		/// <summary>
		/// Initializes the user interface.
		/// </summary>
		protected override void InitUI()
		{
            // The order matters: InitAds reads MOBI_HTTP_HOST, which stays unset until
            // InitProperties runs.
            InitProperties();
            InitAds();
        }

		protected virtual void 
		InitProperties()
		{
            // Using as yields null if the section is missing or is not an XmlSection, and the next
            // line then throws NullReferenceException.
            XmlSection xmlSection = ConfigurationManager.GetSection("SettingsDIYP") as XmlSection;

            // Throws InvalidCastException if the section's Config object is not a BrandSettings.
            BrandSettings settings = (BrandSettings)xmlSection.Config;

            string value; 
            string clientId;
            
            // Assign string values based on Action Name used at Login time
            switch (ProductIndex)
            {
                // ProductIndex 1 takes the host, credential, password and client id from the
                // Staging* settings. The agency ids and the five UI URLs are read the same way in
                // both branches.
                case 1:
                    value = settings.Server.StagingHost;
                    Log.Debug(value);

                    this.MOBI_HTTP_HOST = value;

                    value = settings.Server.StagingCredential;
                    Log.Debug(value);

                    this.MOBI_HTTP_USERNAME = value;

                    value = settings.Server.StagingPassword;

                    this.MOBI_HTTP_PASSWORD = value;

                    value = settings.StagingClientId;
                    clientId = value as string;
                    // The log gets a fixed placeholder when the client id is null or empty, but
                    // CLIENT_ID still receives the raw value, so it can end up null or "".
                    Log.Debug(string.IsNullOrEmpty(clientId) ? "staging.client@mail.example" : value);

                    this.CLIENT_ID = value;

                    value = settings.AgencyId;
                    Log.Debug(value);

                    // int.Parse throws FormatException for non-numeric text and
                    // ArgumentNullException for null; for example, "42" gives 42. A throw here
                    // leaves the host, user, password and client id already assigned, while the
                    // later fields stay unset.
                    this.AGENCY_ID = int.Parse(value);

                    value = settings.AgencyLocationId;
                    Log.Debug(value);

                    this.AGENCY_LOCATION_ID = int.Parse(value);

                    value = settings.PictureUrl;
                    Log.Debug(value);

                    this.UI_PICTURE_URL = value;

                    value = settings.ViolationInfoUrl;
                    Log.Debug(value);

                    this.UI_VIOLATION_INFO_URL = value;

                    value = settings.StateTableUrl;
                    Log.Debug(value);

                    this.UI_STATE_TABLE_URL = value;

                    value = settings.ViolationTypeTableUrl;
                    Log.Debug(value);

                    this.UI_VIOLATION_TYPE_TABLE_URL = value;

                    value = settings.MethodTableUrl;
                    Log.Debug(value);

                    this.UI_METHOD_TABLE_URL = value;
                    break;
                // Every ProductIndex other than 1 ends up here and reads Host, UserName, Password
                // and ClientId.
                default:
                    value = settings.Server.Host;
                    Log.Debug(value);

                    this.MOBI_HTTP_HOST = value;

                    value = settings.Server.UserName;
                    Log.Debug(value);

                    this.MOBI_HTTP_USERNAME = value;

                    value = settings.Server.Password;

                    this.MOBI_HTTP_PASSWORD = value;

                    value = settings.ClientId;
                    clientId = value as string;
                    Log.Debug(string.IsNullOrEmpty(clientId) ? "default.client@mail.example" : value);

                    this.CLIENT_ID = value;

                    value = settings.AgencyId;
                    Log.Debug(value);

                    // Fails in the same way as the staging branch if AgencyId is not a valid
                    // integer.
                    this.AGENCY_ID = int.Parse(value);

                    value = settings.AgencyLocationId;
                    Log.Debug(value);

                    this.AGENCY_LOCATION_ID = int.Parse(value);

                    value = settings.PictureUrl;
                    Log.Debug(value);

                    this.UI_PICTURE_URL = value;

                    value = settings.ViolationInfoUrl;
                    Log.Debug(value);

                    this.UI_VIOLATION_INFO_URL = value;

                    value = settings.StateTableUrl;
                    Log.Debug(value);

                    this.UI_STATE_TABLE_URL = value;

                    value = settings.ViolationTypeTableUrl;
                    Log.Debug(value);

                    this.UI_VIOLATION_TYPE_TABLE_URL = value;

                    value = settings.MethodTableUrl;
                    Log.Debug(value);

                    this.UI_METHOD_TABLE_URL = value;
                    break;
            }
        }

		protected virtual void
		InitAds()
        {
            // The as cast and null check skip ad setup silently when the current application is
            // not App.
            App app = Application.Current as App;

            if (app != null)
            {
                // Clearing first means repeated calls replace the list rather than append to it,
                // so it ends with exactly these five ads.
                app.ViewModel.Ads.Clear();
                app.ViewModel.Ads.Add(
                    CreateAd(AdType.Image, false, AdType.Banner, 
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego2_med.jpg",
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego2_med.jpg"));

                app.ViewModel.Ads.Add(
                    CreateAd(AdType.Image, false, AdType.Banner,
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego3_med.jpg",
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego3_med.jpg"));

                app.ViewModel.Ads.Add(
                    CreateAd(AdType.Image, false, AdType.Banner,
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego4_med.jpg",
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego4_med.jpg"));

                app.ViewModel.Ads.Add(
                    CreateAd(AdType.Image, false, AdType.Banner,
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego5_med.jpg",
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego5_med.jpg"));

                // Same pattern as the four ads above; only the image file name differs.
                app.ViewModel.Ads.Add(
                    CreateAd(AdType.Image, false, AdType.Banner,
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego9_med.jpg",
                        MOBI_HTTP_HOST + "/PictureCaptureService/Content/Images/Adzilla/sandiego9_med.jpg"));
            }
        }

		#endregion Brand Methods
	}
}
