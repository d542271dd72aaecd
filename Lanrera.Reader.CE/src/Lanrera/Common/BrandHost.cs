/*
 * Keeps a brand list and a current selection. Next steps forward with wrap-around, Previous steps
 * back without wrapping, and Refresh or PublicFirst selects the first entry, each raising a
 * CurrentBrand change. A manual reset event is cleared while Next or Previous moves the selection
 * and set again afterwards, and the constructor sets it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Lanrera.Common
{
    [LicenseProvider(typeof(Licenser))]
    public class BrandHost : Data, IDisposable, INotifyPropertyChanged
    {
        private readonly ManualResetEvent _nextOrPrevLock = new ManualResetEvent(false);
        private IBrand _currentBrand;

        private void ReleaseNextOrPrevLock()
        {
            _nextOrPrevLock.Set();
        }

        private int WrapIndex(int index, int count)
        {
            // Gives the index of the next entry, wrapping to zero: count 3 and index 2 give 0, and
            // the -1 that IndexOf returns for a brand not in the list also gives 0.
            return (index + 1) % count;
        }

        public void Next()
        {
            _nextOrPrevLock.Reset();
            if (Brands != null && Brands.Count > 0)
                _currentBrand = Brands[WrapIndex(Brands.IndexOf(_currentBrand), Brands.Count)];
            ReleaseNextOrPrevLock();
            NotifyPropertyChanged("CurrentBrand");
        }

        public void Previous()
        {
            _nextOrPrevLock.Reset();
            int index = Brands != null ? Brands.IndexOf(_currentBrand) : -1;
            // There is no wrap here: at index 0, or when the current brand is not in the list, the
            // selection stays where it is.
            if (index > 0)
                _currentBrand = Brands[index - 1];
            ReleaseNextOrPrevLock();
            NotifyPropertyChanged("CurrentBrand");
        }

        public void Refresh()
        {
            PublicFirst();
        }

        /// <summary>
        /// Selects the first brand, or none while there is none.
        /// </summary>
        public void PublicFirst()
        {
            _currentBrand = Brands != null && Brands.Count > 0 ? Brands[0] : null;
            NotifyPropertyChanged("CurrentBrand");
        }

        public BrandHost()
        {
            _nextOrPrevLock.Set();
        }

        public IList<IBrand> Brands { get; set; }

        public IBrand CurrentBrand
        {
            get { return _currentBrand; }
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        static BrandHost()
        {
            LicenseManager.Validate(typeof(BrandHost));
        }
    }
}
