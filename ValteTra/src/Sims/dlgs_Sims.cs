/*
 * Declares a selection callback that reports one simNo as a string.
 */
namespace ValteTra.Forms.Sims
{
    public delegate void dlg_OnSelect(string simNo);
}
