/*
 * Adds one roItem of type T to cmlResBase, the same shape as cmlResObject<T>.
 */
namespace TeldeVan.Models.Webservice.Respond.Base
{
    public class cmlResItem<T> : cmlResBase
    {
        public T roItem;
    }
}
