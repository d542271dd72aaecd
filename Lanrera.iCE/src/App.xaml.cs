/*
 * Sets up the application before startup by pinning the thread culture to US English and filling
 * the application-wide Properties dictionary under string keys. It stores strings read from
 * AppResource and four lists of Ad entries whose images come from Properties.Resources bitmaps.
 * Code that reads Properties must use the same key text. Startup itself is left to the base
 * CEWinReaderApp.
 */
namespace Lanrera.iCE
{
    using System;
    using System.Windows;
    using Lanrera.Reader.WPF;
    using System.Collections.Generic;
    using Lanrera.Common;
    using Lanrera.Reader.CE;

    public partial class App : CEWinReaderApp
    {
        /// <summary>
        /// The constructor runs before OnStartup, so every property below is in place before the
        /// base startup logic runs.
        /// </summary>
        public App()
        {
            //force US culture
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo ("en-US");
            // AppResource passes its Culture, which is null unless set, to the ResourceManager,
            // which then falls back to CurrentUICulture. Setting the UI culture here therefore
            // decides which resource strings the getters below return. CurrentCulture affects
            // number and date formatting on this thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo ("en-US");

            //set global properties
            this.Properties["txtCopyright"] = AppResource.Copyright;
            this.Properties["txtCompany"] = AppResource.Company;
            this.Properties["fbAppId"] = AppResource.FbAppId;
            this.Properties["linkBuy"] = AppResource.LinkBuy;
            this.Properties["linkGuides"] = AppResource.LinkGuides;
            this.Properties["linkSupport"] = AppResource.LinkSupport;
            this.Properties["linkSettingsHelp"] = AppResource.LinkSettingsHelp;
            this.Properties["linkTranslate"] = AppResource.LinkTranslate;
            this.Properties["linkBuyTranslateCredits"] = AppResource.LinkBuyTranslateCredits;
            this.Properties["linkBuyPremiumVoices"] = AppResource.LinkBuyPremiumVoices;
            this.Properties["linkCheckUpdate"] = AppResource.LinkCheckUpdate;
            // This is stored as a boxed int rather than a string, so readers must unbox it as int.
            this.Properties["updateFreq"] = 7;
            this.Properties["ytPlaylist"] = AppResource.YtPlaylist;
            this.Properties["ytQuickTour"] = AppResource.YtQuickTour;
            this.Properties["linkWelcome"] = AppResource.LinkWelcome;
            this.Properties["linkSettingsAd1"] = AppResource.LinkSettingsAd1;
            this.Properties["linkSettingsAd2"] = AppResource.LinkSettingsAd2;
            // A ResourceManager returns null for a missing key, so any of these entries can hold
            // null.
            this.Properties["amznAssociateTag"] = AppResource.AmznAssociateTag;

            //ad properties
            var freeAds = new List<Ad>
                {
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_01, IsFinalized = true },
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_02, IsFinalized = true },
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_03, IsFinalized = true },
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_04, IsFinalized = true },
                };
            // The four ads are stored in this order and all use the 300x50 bitmaps.
            this.Properties["freeAds"] = freeAds;

            // This list differs from freeAds only in its first image, 01A instead of 01; the other
            // three reuse the same bitmaps.
            var prevAds = new List<Ad>
                {
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_01A, IsFinalized = true  },
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_02, IsFinalized = true  },
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_03, IsFinalized = true  },
                    new Ad { Link = new Uri ("http://vendor.example"), Image = Lanrera.iCE.Properties.Resources._300x50_didyou_04, IsFinalized = true  },
                };
            this.Properties["prevAds"] = prevAds;

            // These use the 216x36 bitmaps and all link to LinkLookupAd. That resource must hold
            // an absolute URI, because otherwise the Uri constructor throws and the App fails to
            // construct.
            var freeLookupAds = new List<Ad>
                {
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_01, IsFinalized = true  },
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_02, IsFinalized = true  },
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_03, IsFinalized = true  },
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_04, IsFinalized = true  },
                };
            this.Properties["freeLookupAds"] = freeLookupAds;

            // This follows the same pattern as prevAds: only the first image changes, to 01A.
            var prevLookupAds = new List<Ad>
                {
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_01A, IsFinalized = true  },
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_02, IsFinalized = true  },
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_03, IsFinalized = true  },
                    new Ad { Link = new Uri (AppResource.LinkLookupAd), Image = Lanrera.iCE.Properties.Resources._216x36_didyou_04, IsFinalized = true  },
                };
            this.Properties["prevLookupAds"] = prevLookupAds;
            // The raw link string is also kept, so consumers can use it without going through an
            // Ad.
            this.Properties["linkLookupAd"] = AppResource.LinkLookupAd;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // The base call must remain, since WPF raises the Startup event from it.
            base.OnStartup(e);
        }
    }
}
