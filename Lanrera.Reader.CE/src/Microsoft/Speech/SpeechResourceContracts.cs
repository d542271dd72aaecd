/*
 * Speech resource access: a stream, a content type and a modified flag, plus releasing a local
 * copy by path.
 */
using System.IO;

namespace Microsoft.Speech
{
    internal interface ISpeechResourceInternal
    {
        Stream Stream { get; }

        string ContentType { get; }

        bool Modified { get; }
    }

    public interface ISpeechResourceLoader
    {
        void ReleaseLocalCopy(string path);
    }
}
