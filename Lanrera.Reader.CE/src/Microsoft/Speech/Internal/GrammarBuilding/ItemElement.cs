using System;
using System.Collections.Generic;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition;

namespace Microsoft.Speech.Internal.GrammarBuilding
{
    /// <summary>
    /// ItemElement .
    /// </summary>
    internal sealed class ItemElement : BuilderElements
    {
        /// <summary>minimum repeats.</summary>
        private readonly int _minRepeat;

        /// <summary>maximum repeats.</summary>
        private readonly int _maxRepeat;

        /// <summary> Item element constructor</summary>
        /// <param name="builder">GrammarBuilder for item element</param>
        internal ItemElement(GrammarBuilderBase builder)
            : base(builder)
        {
        }

        /// <summary> Item element constructor.</summary>
        /// <param name="minRepeat">minimum repeats</param>
        /// <param name="maxRepeat">maximum repeats</param>
        internal ItemElement(
                        int minRepeat,
                        int maxRepeat)
             
        {
        }

        /// <summary> Item element constructor.</summary>
        /// <param name="builder">GrammarBuilder for item element</param>
        /// <param name="minRepeat">minimum repeats</param>
        /// <param name="maxRepeat">maximum repeats</param>
        internal ItemElement(
                        GrammarBuilderBase builder,
                        int minRepeat,
                        int maxRepeat)
            : this(minRepeat, maxRepeat)
        {
        }

        /// <summary> Item element constructor.</summary>
        /// <param name="builders">GrammarBuilder for item element</param>
        /// <param name="minRepeat">minimum repeats</param>
        /// <param name="maxRepeat">maximum repeats</param>
        internal ItemElement(
                        List<GrammarBuilderBase> builders,
                        int minRepeat,
                        int maxRepeat)
            : this(minRepeat, maxRepeat)
        {
        }

        /// <summary> Item element constructor.</summary>
        /// <param name="builders">GrammarBuilder for item element</param>
        internal ItemElement(Microsoft.Speech.Recognition.GrammarBuilder builders)
            : base()
        {
        }

#region Overrides
        /// <summary> Compare the two objects.</summary>
        /// <param name="obj ">object to compare to</param>
        /// <returns>If same return true</returns>
        public override bool Equals(Object obj)
        {
            // Items compare equal only when their elements and repeat bounds match.
            ItemElement refObj = obj as ItemElement;
            if (refObj == null)
            {
                return false;
            }
            return base.Equals(obj) && _minRepeat == refObj._minRepeat && _maxRepeat == refObj._maxRepeat;
        }

        /// <summary>hash code for this object.</summary>
        /// <returns>hashcode</returns>
        public override int GetHashCode()
        {
            // Constant zero is consistent with Equals; in a HashSet every item shares one bucket
            // and Equals decides which items are duplicates.
            return 0; 
        }

        /// <summary> Clones this element. </summary>
        /// <returns>Clone.</returns>
        internal override GrammarBuilderBase Clone()
        {
            // Returns null, so no copy of the item or of its repeat bounds is made. No constructor
            // assigns _minRepeat or _maxRepeat, so both keep their default of zero.
            return null; 
        }

        /// <summary>Creates a SrgsParser Element from the GrammarBuilder.</summary>
        /// <param name="elementFactory">Parser element factory to use to create new element.</param>
        /// <param name="parent">Element to serve as parent of the new element.</param>
        /// <param name="rule"> returns rule the element is in. </param>
        /// <param name="ruleIds">Collection of rule Ids</param>
        /// <returns>Elements of object.</returns>
        internal override IElement CreateElement(IElementFactory elementFactory, IElement parent, IRule rule, IdentifierCollection ruleIds)
        {
            // Nothing is built under the parent; the repeat counts and the factory are not used.
            return null; 
        }
#endregion
    }
}
