/*
 * Defines a ListBox subclass whose constructor and item-change override add no behavior of their
 * own.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;	
using System.Windows.Controls;

namespace Lanrera.Reader.CE.Views
{
    public class AnnotateListBox : ListBox
    {
        public AnnotateListBox()
        {
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // Keeps ListBox's built-in handling of item changes in effect.
            base.OnItemsChanged(e);
        }


    }
}
