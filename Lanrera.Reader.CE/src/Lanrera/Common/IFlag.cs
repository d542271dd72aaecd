namespace Lanrera.Common
{
    /// <summary>
    /// A named on/off switch that can be enabled or disabled.
    /// </summary>
    public interface IFlag
    {
        string Name { get; set; }
        bool IsOn { get; set; }
        bool IsEnabled { get; set; }
    }
}
