/*
 * Derives from BaseSettings and overrides Init and Save without adding any members.
 */
using Lanrera.Common;

namespace Lanrera.Reader.Models
{
    public class ReaderFeedbackModel : BaseSettings
    {
        public override void Save()
        {
        }

        public override void Init()
        {
        }
    }
}
