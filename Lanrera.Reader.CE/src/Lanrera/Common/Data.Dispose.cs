/*
 * Gives Data an empty virtual Dispose that derived types may override.
 */
namespace Lanrera.Common
{
    public abstract partial class Data
    {
        public virtual void Dispose()
        {
        }
    }
}
