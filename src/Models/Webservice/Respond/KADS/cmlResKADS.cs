/*
 * Wraps a payload of any type T in the public field d, not a property.
 */
namespace TeldeVan.Models.Webservice.Respond.KADS
{
    public class cmlResKADS<T>
    {
        public T d;
    }
}
