using System.Collections.ObjectModel;

namespace Lanrera.Common
{
    /// <summary>
    /// The key/value pairs of a query string, in their order; a value without a key is added under Null.
    /// </summary>
    public sealed class HttpValueCollection : Collection<HttpValue>
    {
        public const string Null = null;

        public void Add(string key, string value)
        {
            Add(new HttpValue(key, value));
        }
    }
}
