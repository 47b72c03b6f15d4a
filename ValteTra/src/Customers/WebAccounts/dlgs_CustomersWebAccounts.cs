/*
 * Declares a callback signature that hands subscribers one WebID string.
 */
namespace ValteTra.Forms.Customers.WebAccounts
{
    public delegate void dlg_OnSelect(string WebID);
}
