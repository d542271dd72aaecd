using System.Collections.Generic;
using System.Windows;
using Lanrera.Common;

namespace Lanrera.Reader.CE
{
    /// <summary>
    /// The start of a branded edition: the brand is chosen and applied before the reader starts.
    /// </summary>
    public class CEWRBrandedApp : CEWinReaderApp
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Unlicensed, BrandHost's licence check ends the start here. The view model the brand
            // fills is App's own.
            var brandHost = new BrandHost { Brands = new List<IBrand>() };
            InitBranding(brandHost);
            base.OnStartup(e);
        }

        /// <summary>
        /// Selects the first brand and applies it: its accent, then its interface.
        /// </summary>
        protected virtual void InitBranding(BrandHost brandHost)
        {
            brandHost.Refresh();
            (brandHost.CurrentBrand as CEBrand)?.Apply();
        }
    }
}
