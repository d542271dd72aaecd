/*
 * A WCF service contract for submitting feedback. Five string fields go to a remote Submit
 * operation that returns a string, either in one blocking call or through the Begin/End
 * asynchronous pattern.
 */
namespace Lanrera.Diagnostics.FeedbackServiceRef
{
    [System.ServiceModel.ServiceContract(ConfigurationName = "FeedbackServiceRef.IFeedbackService")]
    public interface IFeedbackService
    {
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IFeedbackService/Submit", ReplyAction = "http://tempuri.org/IFeedbackService/SubmitResponse")]
        string Submit(string project, string area, string email, string description, string extraInformation);

        /// <summary>
        /// BeginSubmit shares Submit's action, so WCF treats BeginSubmit and EndSubmit as the
        /// asynchronous form of the same operation. Pass the returned IAsyncResult to EndSubmit to
        /// get the reply string.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFeedbackService/Submit", ReplyAction = "http://tempuri.org/IFeedbackService/SubmitResponse")]
        System.IAsyncResult BeginSubmit(string project, string area, string email, string description, string extraInformation, System.AsyncCallback callback, object asyncState);

        /// <summary>
        /// EndSubmit has no OperationContract attribute because WCF pairs it with BeginSubmit by
        /// name.
        /// </summary>
        string EndSubmit(System.IAsyncResult result);
    }
}
