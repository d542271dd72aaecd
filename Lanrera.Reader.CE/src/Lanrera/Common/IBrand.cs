namespace Lanrera.Common
{
    /// <summary>
    /// A brand that BrandHost can hold and select.
    /// </summary>
    public interface IBrand
    {
        string Name { get; }
    }
}
