/*
 * Describes one request in a batch: an HTTP method, a path, optional parameters and optional data.
 * The constructors fill method, path and parameters in different combinations, and every value can
 * be changed later through its property.
 */
namespace Facebook
{
    /// <summary>
    /// Represents a Facebook batch parameter.
    /// </summary>
    public class FacebookBatchParameter
    {
#region Fields

        private HttpMethod httpMethod_;
        private string path_;
        private object parameters_;
        private object data_;

#endregion Fields

        public FacebookBatchParameter()
        {
        }

        /// <summary>
        /// Leaves HttpMethod at its field default, since only the overloads that take a method
        /// assign it.
        /// </summary>
        public FacebookBatchParameter(string path)
        {
            Path = path;
        }

        public FacebookBatchParameter(HttpMethod httpMethod, string path)
        {
            HttpMethod = httpMethod;
            Path = path;
        }

        public FacebookBatchParameter(string path, object parameters)
        {
            Path = path;
            Parameters = parameters;
        }

        public FacebookBatchParameter(HttpMethod httpMethod, string path, object parameters)
        {
            HttpMethod = httpMethod;
            Path = path;
            Parameters = parameters;
        }

        public HttpMethod HttpMethod
        {
            get { return httpMethod_; }
            set { httpMethod_ = value; }
        }

        public string Path
        {
            get { return path_; }
            set { path_ = value; }
        }

        public object Parameters
        {
            get { return parameters_; }
            set { parameters_ = value; }
        }

        /// <summary>
        /// No constructor sets Data, so this property is the only way to fill it; both Data and
        /// Parameters accept any object, and neither shape nor null is checked.
        /// </summary>
        public object Data
        {
            get { return data_; }
            set { data_ = value; }
        }
    }
}
