// Stand-in for Gu.Wpf.Adorners' Watermark (not served), which IReaderCorral names: type only.
namespace Gu.Wpf.Adorners
{
    public class Watermark
    {
    }
}
