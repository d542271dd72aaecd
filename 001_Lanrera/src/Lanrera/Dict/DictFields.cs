using System.Collections.ObjectModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// The fields of a dictionary, in their order.
    /// </summary>
    public class DictFields : Collection<IDictField>
    {
    }
}
