/*
 * Declares delegate signatures: one taking a username and password, a parameterless one, and one
 * returning Settings.
 */
using TFControlsLibrary.Classes;

namespace TFAdmin.Forms.Miscllaneous
{
    public delegate void dlg_OnLogged(string username, string password);
    public delegate void dlg_OnCloing();
}

namespace TFAdmin.Forms
{
    public delegate Settings dlg_Settings();
}
