// Stand-in for the Xceed WPF toolkit controls that IReaderCorral names (not served): types only.
namespace Xceed.Wpf.Toolkit
{
    public class ButtonSpinner
    {
    }
}

namespace Xceed.Wpf.Controls
{
    public class DateComponent
    {
    }
}
