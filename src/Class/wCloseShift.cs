using System.Windows.Forms;

namespace TeldeVan.Class
{
    /// <summary>
    /// Close-shift screen. cSyncData looks for an open one (Application.OpenForms) to reuse the
    /// position cached in cVB instead of reading the location again while a shift is closing.
    /// </summary>
    public class wCloseShift : Form
    {
    }
}
