/*
 * Declares an empty public class cScreen with no members.
 */
namespace TeldeVan.Class
{
    public class cScreen
    {
    }
}
