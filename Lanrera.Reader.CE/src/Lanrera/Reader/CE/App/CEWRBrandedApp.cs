using System.Collections.Generic;
using Lanrera.Common;

namespace Lanrera.Reader.CE
{
    /// <summary>
    /// The start of a branded edition: the brand is chosen and applied before the settings and
    /// the reader, once the switches, the culture and the logging are set.
    /// </summary>
    public class CEWRBrandedApp : CEWinReaderApp
    {
        protected override void InitBrand()
        {
            // Unlicensed, BrandHost's licence check ends the start here. The view model the brand
            // fills is App's own.
            var brandHost = new BrandHost { Brands = new List<IBrand>() };
            InitBranding(brandHost);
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
