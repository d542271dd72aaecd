/*
 * Adds the TELMEVO brand to the brand host during branding setup, then hands over to the base
 * class's setup.
 */
using Lanrera.Common;
using Lanrera.Reader.CE;
using Lanrera.Brand.TELMEVO;

namespace TELMEVO.Reader
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : CEWRBrandedApp
    {
        protected override void InitBranding(BrandHost brandHost)
        {            
            brandHost.Brands.Add(new TELMEVOBrand());
            // Runs after the Add, so TELMEVOBrand is already in brandHost.Brands when the base
            // method executes.
            base.InitBranding(brandHost);            
        }
    }
}
