/*
 * Holds a brand's name, culture and two accent colors, plus two Hashtable-backed dictionaries for
 * extra properties and resources. ToString returns Name, and Dispose empties both dictionaries
 * before disposing the base.
 */
using System.Collections;
using System.Windows;
using System.Windows.Media;

namespace Lanrera.Common
{
    public abstract class BaseBrand : Data, IBrand
    {

        protected BaseBrand() { }

        public override string ToString()
        {
            return Name;
        }

        public System.Globalization.CultureInfo CultureInfo { get; set; }

        public string Name { get; set; }

        public Color Accent { get; set; }

        public Color SubAccent { get; set; }

        /// <summary>
        /// Created once per instance with no setter, so callers change its entries rather than
        /// replacing it.
        /// </summary>
        public IDictionary Properties { get; } = new Hashtable();

        public IDictionary Resources { get; } = new Hashtable();

        public override void Dispose()
        {
            Properties.Clear();
            Resources.Clear();

            base.Dispose();
        }

    }
}
