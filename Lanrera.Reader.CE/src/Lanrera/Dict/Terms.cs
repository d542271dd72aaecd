using System.Collections.ObjectModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// A list of dictionary terms.
    /// </summary>
    public class Terms : Collection<ITerm>
    {
    }

    /// <summary>
    /// The entries of one term.
    /// </summary>
    public class Entries : Collection<IEntry>
    {
    }

    /// <summary>
    /// A pair, such as a term list and the term a match starts from.
    /// </summary>
    public class jn<T1, T2>
    {
        public jn(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; }
        public T2 Second { get; }
    }

    /// <summary>
    /// The definition of one CJK character.
    /// </summary>
    public class CJKDefinition
    {
    }
}
