// The nested result type of NCrypt that the compiled fragments name, and no more.
namespace PInvoke
{
    public static partial class NCrypt
    {
        public enum SECURITY_STATUS
        {
            ERROR_SUCCESS = 0,
        }
    }
}
