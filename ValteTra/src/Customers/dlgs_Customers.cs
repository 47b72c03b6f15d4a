/*
 * Declares a selection callback passing a long ID, nic and names.
 */
namespace ValteTra.Forms.Customers
{
    public delegate void dlg_OnSelect(long customerID, string nic, string firstName, string lastName);

}
