using System.Collections.ObjectModel;
using System.Windows;
using Lanrera.Reader.WPF;

namespace Lanrera.Reader.CE
{
    /// <summary>
    /// The root of both editions' applications: it holds the application's view model.
    /// </summary>
    public class App : Application
    {
        public AppViewModel ViewModel { get; } = new AppViewModel();
    }

    /// <summary>
    /// What the application's windows show: the rotating ads.
    /// </summary>
    public class AppViewModel
    {
        public ObservableCollection<Ad> Ads { get; } = new ObservableCollection<Ad>();
    }
}
