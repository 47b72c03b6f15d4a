/*
 * Declares two callbacks: one passes username and password, one takes nothing.
 */
namespace ValteTra.Forms.Miscllaneous
{
    public delegate void dlg_OnLogged(string username, string password);
    public delegate void dlg_OnCloing();
}
