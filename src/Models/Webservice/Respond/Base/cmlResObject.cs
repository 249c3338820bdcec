/*
 * Adds one roItem of type T, identical in shape to cmlResItem<T>.
 */
namespace TeldeVan.Models.Webservice.Respond.Base
{
    public class cmlResObject<T> : cmlResBase
    {
        public T roItem;
    }
}
