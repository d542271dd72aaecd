namespace Lanrera.Common.Diagnostics
{
    /// <summary>
    /// The product's licence provider for its deployment and display types; it grants nothing,
    /// as Licenser does.
    /// </summary>
    public class ProductLicenseProvider : Licenser
    {
    }
}
