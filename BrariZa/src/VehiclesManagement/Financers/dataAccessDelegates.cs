/*
 * Delegate signatures for financers: define, delete, fetch as a table, save a data set, update,
 * and fetch as an ArrayList.
 */
namespace BrariZa.VehiclesManagement.Financers {
    public delegate bool dlg_DefineNewFinancer(string FinancerID, string Name, string contact1, string contact2, string fax, string email, string contactPerson, string comments);
    public delegate bool dlg_DeleteFinancer(string FinancerID, string TStamp);
    public delegate DsFinancers.FinancersDataTable dlg_GetFinancers();
    public delegate int dlg_SaveFinancers(DsFinancers ds);
    /// <summary>
    /// FinancerID follows all eight contact fields and precedes TStamp; all are strings, so order
    /// alone keeps them apart.
    /// </summary>
    public delegate bool dlg_UpdateFinancer(string Name, string contact1, string contact2, string fax, string email, string contactPerson, string comments, string FinancerID, string TStamp);
}

namespace DaldaTra.VehiclesManagement.Financers
{
    /// <summary>
    /// Declared in another namespace from its neighbours, so callers need that namespace to reach
    /// it.
    /// </summary>
    public delegate System.Collections.ArrayList dlg_GetFinancersList(bool includeSelectItem);
}
