/*
 * Carries an asynchronous call's outcome: the error, cancellation flag and user state go to the
 * AsyncCompletedEventArgs base, and the result object is kept here to be read back untyped or
 * cast.
 */
namespace Facebook
{

    using System;
    using System.ComponentModel;


    /// <summary>
    /// Represents the event arguments for event Async.
    /// </summary>
    public class FacebookApiEventArgs : AsyncCompletedEventArgs
    {
#region Fields

        private readonly object resultData_;

#endregion Fields

        public FacebookApiEventArgs(Exception error, bool cancelled, object userState, object result)
            : base(error, cancelled, userState)
        {
            resultData_ = result;
        }

        public object GetResultData()
        {
            return resultData_;
        }

        public TResult GetResultData<TResult>()
        {
            // An unboxing cast, so a mismatched type throws InvalidCastException, and a null
            // result read as a value type throws NullReferenceException.
            return (TResult)resultData_;
        }
    }
}
