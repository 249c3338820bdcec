using System;

namespace TeldeVan.Control
{
    /// <summary>
    /// Raised when the user opens (reads) a notification of the list or of its submenu.
    /// </summary>
    /// <param name="sender">item of the notification</param>
    /// <param name="e">Event</param>
    public delegate void uNotiReadEventHandler(uNotiItem sender, EventArgs e);
}
