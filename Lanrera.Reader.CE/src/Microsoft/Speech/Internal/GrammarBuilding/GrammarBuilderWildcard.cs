using System;
using Microsoft.Speech.Internal;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition;

namespace Microsoft.Speech.Internal.GrammarBuilding
{
    /// <summary>
    /// GrammarBuilderWildcard .
    /// </summary>
    internal sealed class GrammarBuilderWildcard:GrammarBuilderBase
    {
        /// <summary> internal default constructor;</summary>
        internal GrammarBuilderWildcard()
            : base()
        {
        }

#region Overrides
        /// <summary> Compare the two objects.</summary>
        /// <param name="obj ">object to compare to</param>
        /// <returns>If same return true</returns>
        public override bool Equals(Object obj)
        {
            // Returns true only for another wildcard, so every wildcard counts as equal to
            // every other wildcard.
            return obj is GrammarBuilderWildcard;
        }

        /// <summary>hash code for this object.</summary>
        /// <returns>hashcode</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps the rule that equal objects share a hash code, since Equals
            // treats all instances as equal.
            return 0; 
        }

        /// <summary> Clones this element. </summary>
        /// <returns>Clone.</returns>
        internal override GrammarBuilderBase Clone()
        {
            // Callers receive null here, not a new wildcard.
            return null; 
        }

        /// <summary>Creates a SrgsParser Element from the GrammarBuilder.</summary>
        /// <param name="elementFactory">Parser element factory to use to create new element.</param>
        /// <param name="parent">Element to serve as parent of the new element.</param>
        /// <param name="rule"> returns rule the element is in. </param>
        /// <param name="ruleIds">Collection of rule Ids</param>
        /// <returns>Elements of object.</returns>
        internal override IElement CreateElement(
                                    IElementFactory elementFactory,
                                    IElement parent,
                                    IRule rule,
                                    IdentifierCollection ruleIds)
        {
            // No parser element is produced; the factory, parent, rule and ruleIds arguments are
            // not read.
            return null; 
        }


        internal override string DebugSummary
        {
            get
            {
                return null;
            }
        }
#endregion

    }
}
