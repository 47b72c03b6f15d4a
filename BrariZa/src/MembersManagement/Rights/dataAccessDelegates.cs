/*
 * Delegate signatures for rights: define, delete, fetch as a table, save a data set, and update.
 */
namespace BrariZa.MembersManagement.Rights {
    public delegate bool dlg_DefineNewRight(string rightID, string title, string comments);
    public delegate bool dlg_DeleteRight(string rightID, string TStamp);
    public delegate DsRights.RightsDataTable dlg_GetRights();
    public delegate int dlg_SaveRights(DsRights ds);
    public delegate bool dlg_UpdateRight(string title, string comments, string rightID, string TStamp);
}
