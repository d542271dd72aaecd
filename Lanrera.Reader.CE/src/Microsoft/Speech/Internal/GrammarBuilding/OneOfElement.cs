using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition;

namespace Microsoft.Speech.Internal.GrammarBuilding
{
    /// <summary>
    /// OneOfElement .
    /// </summary>
    internal sealed class OneOfElement : BuilderElements
    {
        /// <summary>OneOfElement construtor.</summary>
        internal OneOfElement()
        { }

        #region Overrides

        /// <summary> Clones this element. </summary>
        /// <returns>Clone.</returns>
        internal override GrammarBuilderBase Clone()
        {
            // Returns null instead of a new choice, so a caller copying a grammar gets no
            // OneOfElement back.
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
            // No one-of element is created and none of the arguments is read.
            return null; 
        }

        /// <summary> Dump debug the object.</summary>
        internal override string DebugSummary
        {
            get
            {
                // Callers printing the summary get null, not text.
                return null;
            }
        }
        #endregion
    }
}
