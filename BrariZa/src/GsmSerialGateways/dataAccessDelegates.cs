/*
 * Delegate signatures for GSM serial gateway records: defining, deleting, updating, fetching as a
 * table or list, listing by member, and saving a data set.
 */
using DaldaTra;
using System.Collections;

namespace BrariZa.GsmSerialGateways {
    /// <summary>
    /// Baudrate, TransmissionTime and VerificationTime are int, while the other port settings,
    /// including Databits and Stopbits, are strings.
    /// </summary>
    public delegate bool dlg_DefineNewGsmSerialGateway(string GatewayID, string Title, string SimNo, string InterfaceType, string Port, int Baudrate, string Databits, string Paritybits, string Stopbits, string Mask, int TransmissionTime, int VerificationTime, string ResetScript);
    public delegate bool dlg_DeleteGsmSerialGateway(string GatewayID, string TStamp);
    public delegate DsGsmSerialGateways.GSMSerialGatewaysDataTable dlg_GetGsmSerialGateways();
    public delegate ArrayList dlg_GetGsmSerialGatewaysList(bool includeSelectItem);
    /// <summary>
    /// Returns list objects, unlike the ArrayList of the plain list signature above it.
    /// </summary>
    public delegate ClsListObject[] dlg_GetGsmSerialGatewaysListByMember(bool includeSelectItem, string memberID);
    public delegate int dlg_SaveGsmSerialGateways(DsGsmSerialGateways ds);
    /// <summary>
    /// Same settings as the define signature but GatewayID moves from first to just before TStamp.
    /// </summary>
    public delegate bool dlg_UpdateGsmSerialGateway(string Title, string SimNo, string InterfaceType, string Port, int Baudrate, string Databits, string Paritybits, string Stopbits, string Mask, int TransmissionTime, int VerificationTime, string ResetScript, string GatewayID, string TStamp);
}
