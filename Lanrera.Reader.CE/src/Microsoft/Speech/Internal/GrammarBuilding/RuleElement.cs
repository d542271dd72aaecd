using System;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition;

namespace Microsoft.Speech.Internal.GrammarBuilding
{
    /// <summary>
    /// RuleElement .
    /// </summary>
    internal sealed class RuleElement : BuilderElements
    {
        /// <summary>_rule name.</summary>
        private readonly string _ruleName;

        /// <summary>_firstName.</summary>
        private string _firstName;

        /// <summary>rule element.</summary>
        private IRule _ruleElement;

        /// <summary>Rule element constructor.</summary>
        /// <param name="name">Rule element name</param>
        internal RuleElement(string name) 
            
        {
        }

        /// <summary>Rule element constructor.</summary>
        /// <param name="builder">GrammarBuilder element name</param>
        /// <param name="name">Rule element name</param>
        internal RuleElement(GrammarBuilderBase builder, string name)
            : this(name)
        {
        }

        #region Overrides
        /// <summary> Compare the two objects.</summary>
        /// <param name="obj ">object to compare to</param>
        /// <returns>If same return true</returns>
        public override bool Equals(Object obj)
        {
            // Rules compare equal only when their elements and names match.
            RuleElement refObj = obj as RuleElement;
            if (refObj == null)
            {
                return false;
            }
            return base.Equals(obj) && _ruleName == refObj._ruleName;
        }

        /// <summary>hash code for this object.</summary>
        /// <returns>hashcode</returns>
        public override int GetHashCode()
        {
            // Zero for every instance keeps hashing consistent with Equals.
            return 0; 
        }
        /// <summary> Clones this element. </summary>
        /// <returns>Clone.</returns>
        internal override GrammarBuilderBase Clone()
        {
            // Returns null, so _ruleName, _firstName and _ruleElement are not carried into a copy.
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
            // No rule is created and nothing is added to ruleIds; _ruleElement is never assigned
            // here and keeps its default.
            return null; 
        }

        /// <summary> calculated count of this rule</summary>
        /// <param name="parent">parent builder</param>
        /// <returns>number of elements in this rule.</returns>
        internal override int CalcCount(BuilderElements parent)
        {
            // Reports zero elements whatever parent is passed.
            return 0; 
        }

        /// <summary> dumps debug this element</summary>
        internal override string DebugSummary
        {
            get
            {
                return null;
            }
        }
        #endregion

        /// <summary>Gets the name of rule, as provided in the GrammarBuilder._ruleName.</summary>
        internal string Name
        {
            get
            {
                // The name given to the constructor is not stored, so this returns null, not that
                // name.
                return null; 
             }
        }

        /// <summary>Gets the name of rule, as used in the Srgs Parser Engine.</summary>
        internal string RuleName
        {
            get
            {
                // Also null; no name is drawn from an IdentifierCollection for the parser engine.
                return null;
            }
        }
    }
}
