/*
 * Holds one key paired with a value kept as text.
 */
using System.Web;

namespace Lanrera.Common
{
public sealed class HttpValue {

	public HttpValue() {}

	public HttpValue(string key, object value) {
		Key = key;
		// Non-null values become their ToString text; null stays null.
		Value = value != null ? value.ToString() : null;
	}

	public string Key { get; set; }
	public string Value { get; set; }
}

}
