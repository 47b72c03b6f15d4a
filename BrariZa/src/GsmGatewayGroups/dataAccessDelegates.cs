/*
 * Delegate signatures for the link between GSM gateways and groups: attaching and detaching a
 * pair, listing either side of the link, building reports, saving a whole typed data set, and
 * producing list items or plain string arrays. A method bound to one of these must match its
 * parameter and return types exactly.
 */
namespace BrariZa.GsmGatewayGroups {
    public delegate bool dlg_AttachGroupToGsmGateway(string GatewayID, string GroupID);
    /// <summary>
    /// Detaching takes a TStamp as well as both keys, while attaching takes only the two keys.
    /// </summary>
    public delegate bool dlg_DetachGroupFromGsmGateway(string GatewayID, string GroupID, string TStamp);
    public delegate DsGsmGatewayGroups.GsmGatewayGroupsDataTable dlg_GetAllGsmGatewayGroups();
    public delegate DsGsmGatewayGroupsReport.GsmGatewayGroupsDataTable dlg_GetAllGsmGatewaysAndGroupsReport();
    public delegate DsGsmGatewayGroups.GsmGatewayGroupsDataTable dlg_GetGroupsByGsmGateway(string GatewayID);
    public delegate DsGsmGatewayGroupsReport.GsmGatewayGroupsDataTable dlg_GetGsmGatewayGroupsReport(string GatewayID);
    public delegate DsGsmGatewayGroups.GsmGatewayGroupsDataTable dlg_GetGsmGatewaysByGroup(string GroupID);
    /// <summary>
    /// Takes the whole typed data set rather than single values and returns an int.
    /// </summary>
    public delegate int dlg_SaveGsmGatewayGroups(DsGsmGatewayGroups ds);
    public delegate DaldaTra.ClsListObject[] dlg_GetGroupsListByGsmGateway(string GatewayID, string selectItemID, string selectItemDisplayValue);
    public delegate string[] dlg_GetGroupsOfGsmGateway(string GatewayID);
}
