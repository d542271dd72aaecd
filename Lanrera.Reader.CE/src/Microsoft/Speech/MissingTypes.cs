// The pieces of the speech library's missing core that the compiled fragments name, and no more.
using System;

namespace Microsoft.Speech.Synthesis
{
    public class Prompt
    {
    }

    /// <summary>
    /// NotSet comes first, so it is 0, the value an unassigned field of this type holds; the others
    /// follow as 1 to 5 in the order shown.
    /// </summary>
    public enum PromptRate
    {
        NotSet,
        ExtraFast,
        Fast,
        Medium,
        Slow,
        ExtraSlow,
    }

    public enum PromptVolume
    {
        NotSet,
        Silent,
        ExtraSoft,
        Soft,
        Medium,
        Loud,
        ExtraLoud,
        /// <summary>
        /// Default is 7, a separate value from NotSet at 0.
        /// </summary>
        Default,
    }

    public enum PromptEmphasis
    {
        NotSet,
        Strong,
        Moderate,
        None,
        Reduced,
    }
}

namespace Microsoft.Speech.Recognition
{
    public class Grammar
    {
    }

    public partial class LoadGrammarCompletedEventArgs
    {
        /// <summary>
        /// Internal, so only this assembly creates these arguments; the grammar is kept in
        /// _grammar, and the error, cancellation flag and user state go to the base constructor.
        /// </summary>
        internal LoadGrammarCompletedEventArgs(Grammar grammar, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            _grammar = grammar;
        }
    }
}
