using System;
using System.Collections.Generic;


namespace Microsoft.Speech.Internal.GrammarBuilding
{
    /// <summary>
    /// IdentifierCollection .
    /// </summary>
    internal class IdentifierCollection
    {
        /// <summary>The _identifiers collection.</summary>
        protected List<string> _identifiers;

        /// <summary> IdentifierCollection constructor.</summary>
        internal IdentifierCollection()
             
        {
        }


        /// <summary> create new unique identifier.</summary>
        /// <param name="id">seed string</param>
        /// <returns> new string.</returns>
        internal string CreateNewIdentifier(String id)
        {
            // The seed is not read and nothing here adds to _identifiers, so no name is recorded
            // or handed out.
            return null;
        }

    }
}
