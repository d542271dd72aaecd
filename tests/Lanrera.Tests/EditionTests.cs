/*
 * Checks that edition data shipped with the build can be read back: a brand settings section
 * parsed from an XML config file, and the string and bitmap resources embedded in the iCE
 * assembly. Both tests depend on files or resources being deployed next to the test assembly, so a
 * missing copy fails them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml;
using Lanrera.Reader.CE.Models;
using Xunit;

namespace Lanrera.Tests
{
    public class EditionTests
    {
        [Fact]
        public void TelmevoBrandSettingsComeFromTheShippedConfig()
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TELMEVO.App.config"));
            var section = config.SelectSingleNode("/configuration/SettingsDIYP");
            // The section node goes to XmlSection.Create with null parent and context, and the
            // parsed object is read back through Config as BrandSettings.
            var settings = (BrandSettings)((XmlSection)new XmlSection().Create(null, null, section)).Config;
            Assert.EndsWith(".example", new Uri(settings.Server.Host).Host);
            Assert.EndsWith(".example", new Uri(settings.Server.StagingHost).Host);
            // int.Parse throws on a non-numeric id, so these lines also require both ids to be
            // numeric.
            Assert.Equal(1, int.Parse(settings.AgencyId));
            Assert.Equal(1, int.Parse(settings.AgencyLocationId));
            Assert.False(string.IsNullOrEmpty(settings.MethodTableUrl));
        }

        [Fact]
        public void IceEditionCarriesItsStringsAndBanners()
        {
            var assembly = Assembly.Load("Lanrera.iCE");
            var strings = new ResourceManager("Lanrera.iCE.AppResource", assembly);
            Assert.Equal("Lanrera", strings.GetString("Company"));
            Assert.True(new Uri(strings.GetString("LinkLookupAd")).IsAbsoluteUri);
            var names = new[] { "AmznAssociateTag", "Copyright", "FbAppId", "LinkBuy", "LinkBuyPremiumVoices", "LinkBuyTranslateCredits", "LinkCheckUpdate",
                "LinkGuides", "LinkSettingsAd1", "LinkSettingsAd2", "LinkSettingsHelp", "LinkSupport", "LinkTranslate", "LinkWelcome", "YtPlaylist", "YtQuickTour" };
            // The key is passed as the failure message, so a failing run names the empty or
            // missing string.
            Assert.All(names, name => Assert.False(string.IsNullOrEmpty(strings.GetString(name)), name));

            var images = new ResourceManager("Lanrera.iCE.Properties.Resources", assembly);
            // The casts require both images to be stored as Bitmap.
            var banner = (Bitmap)images.GetObject("_300x50_didyou_01A");
            var lookup = (Bitmap)images.GetObject("_216x36_didyou_04");
            Assert.Equal(new Size(300, 50), banner.Size);
            Assert.Equal(new Size(216, 36), lookup.Size);
        }
    }
}
