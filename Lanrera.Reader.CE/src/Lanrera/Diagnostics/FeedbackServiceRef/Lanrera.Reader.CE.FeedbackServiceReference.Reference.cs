/*
 * Holds the completion details of an asynchronous Submit operation; the error, cancellation flag
 * and user state are kept by the standard AsyncCompletedEventArgs base class.
 */
namespace Lanrera.Diagnostics.FeedbackServiceRef {
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SubmitCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        /// <summary>
        /// Exception, cancelled and userState go straight to the base constructor, while the
        /// results array is stored in this instance's own field.
        /// </summary>
        public SubmitCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
        }
    }
}
