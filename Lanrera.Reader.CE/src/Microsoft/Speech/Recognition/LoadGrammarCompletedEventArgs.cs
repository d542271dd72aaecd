/*
 * Extends AsyncCompletedEventArgs, which supplies error and cancellation state, adding a private
 * grammar field and a read-only Grammar property.
 */
using Microsoft.Speech.Internal;
using Microsoft.Speech.Recognition;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;

namespace Microsoft.Speech.Recognition
{
    public partial class LoadGrammarCompletedEventArgs : AsyncCompletedEventArgs
    {
        private Grammar _grammar;

        public Grammar Grammar => null;
    }
}
