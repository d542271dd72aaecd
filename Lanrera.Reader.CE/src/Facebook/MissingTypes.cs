// The HTTP method type of the Facebook SDK that the compiled fragments name, and no more.
namespace Facebook
{
    public enum HttpMethod
    {
        Get,
        Post,
        Delete,
    }
}
