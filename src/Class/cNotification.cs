/*
 * Builds cNotiNews with anNotUrlType set to just 1.
 */
using TeldeVan.Control;

namespace TeldeVan.Class
{
    public class cNotification:cNotiNews
    {
        public cNotification(uNotiButton puButtomPanel) : base(puButtomPanel, new[] { 1 }) { }
    }
}
