/*
 * Declares the delegate signatures for vehicle records. They cover full and quick registration, a
 * full update and delete, PIN and user checks, and searches and lookups by ID, SIM number, GPRS
 * tag, member or group. Small updates set maintenance alerts, location status and SMS settings.
 * Writes return bool, long for both registration calls, or int for the maintenance-alert and
 * auto-SMS updates. Long runs of same-typed parameters mean that order, not type, keeps values in
 * the right fields.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DaldaTra;
using DaldaTra.VehiclesManagement.Vehicles;

namespace BrariZa.VehiclesManagement.Vehicles
{
    /// <summary>
    /// Same shape as the dlg_Exception of the RecentValidLocation, VehicleRoutes and VehicleZones
    /// namespaces, but a separate type. A method can bind to any of them, while a delegate instance
    /// of one cannot be assigned to another.
    /// </summary>
    public delegate void dlg_Exception(string message, Exception ex);

    /// <summary>
    /// Returns long rather than bool. The field order here is reused by dlg_UpdateVehicle, so
    /// changing one without the other breaks the match between them.
    /// </summary>
    public delegate long dlg_RegisterVehicle(
            long CustomerID,
            String AccountID,
            String GroupID,
            String BranchID,
            String FinancerID,
            String PackageID,
            String RegNo,
            String EngineNo,
            String ChasisNo,
            String BrandID,
            Int32 ModelYear,
            String ColorID,
            String PinCode,
            DateTime InstallationDate,
            DateTime ServiceExpiryDate,
            String EmgPinCode,
            String EmgContactNo1,
            String EmgContactNo2,
            String EmgCellNo1,
            String EmgCellNo2,
            String Email,
            String SmsGateway,
            String DefaultRouteID,
            String DriverName,
            String Comments,
            String ServiceStatusID,
            String LocationStatus,
            bool AutoSMS,
            String Alerts,
            bool AutoEmail,
            String EmailAlerts,
            Int64 MaintenanceThreshold,
            Int64 NextMaintenanceAlert,
            String RegisteredBy
        );

    /// <summary>
    /// Takes a subset of the registration fields plus the tracker fields TrackerType, TrackerIMEI,
    /// SimNo, BaseSimNo and GprsTag, which dlg_ConfigureVehicle also takes, so a single call
    /// carries both sets.
    /// </summary>
    public delegate long dlg_QuickRegisterVehicle(
        long CustomerID,
        String GroupID,
        String BranchID,
        String FinancerID,
        String PackageID,
        String RegNo,
        String BrandID,
        Int32 ModelYear,
        String ColorID,
        DateTime InstallationDate,
        DateTime ServiceExpiryDate,
        String EmgCellNo1,
        String Email,
        String SmsGateway,
        String ServiceStatusID,
        bool AutoSMS,
        bool AutoEmail,
        String TrackerType,
        String TrackerIMEI,
        String SimNo,
        String BaseSimNo,
        String GprsTag,
        string RegisteredBy
        );

    /// <summary>
    /// The PIN comes first here but second in dlg_VerifyMobileUser. Binding catches a misplaced
    /// Int64, but not a swapped PIN and user, since both are String.
    /// </summary>
    public delegate bool dlg_VerifyPinCode(String pinCode, Int64 vehicleID, String user);

    public delegate bool dlg_VerifyMobileUser(Int64 vehicleID, String pinCode, String cellNo);

    #region GetVehicles

    /// <summary>
    /// All seven parameters are strings, so a caller must keep this order exactly; MemberID is
    /// last.
    /// </summary>
    public delegate VehicleTechListItem[] 
        dlg_SearchVehicles(
            String EnginNo,
            String ChasisNo,
            String SimNo,
            String ImeiNo,
            String GprsTag,
            string BranchID,
            string MemberID
        );

    /// <summary>
    /// Both parameters are long, with the alert value first and the vehicle ID second, so reversed
    /// arguments compile without error.
    /// </summary>
    public delegate int 
        dlg_UpdateNextMaintenanceAlert(
            long NextMaintenanceAlert,
            long VehicleID
        );

    /// <summary>
    /// Returns the count as a string, not a number.
    /// </summary>
    public delegate string dlg_VehicleCount();

    public delegate Vehicle 
        dlg_GetVehicleByID(Int64 VehicleID);

    /// <summary>
    /// This and the next two lookups all return VehicleParsingID. The fully qualified name and the
    /// short name through the using directive refer to the same type.
    /// </summary>
    public delegate DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID 
        dlg_GetVehicleHistoryIDBySimNo(String simNo);

    public delegate VehicleParsingID 
        dlg_GetVehicleHistoryIDByGprsTag(String gprsTag);

    public delegate DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID 
        dlg_GetVehicleHistoryIDByVehicleID(Int64 vehicleID);

    public delegate Vehicle[] 
        dlg_GetVehicles();

    public delegate Vehicle[] 
        dlg_FindVehicles(
            string Vehicle, 
            string EngineNo, 
            string ChasisNo, 
            string TrackerIMEI, 
            string GPRSTag,
            string MemberID
        );

    public delegate ClsListObject[] 
        dlg_GetMemberVehicles(string memberID);

    

    public delegate ClsListObject[] 
        dlg_GetCustomerVehiclesList(long customerID, string userID, String webID);

    public delegate VehicleTag[]
        dlg_GetUserVehicles(string user);

    public delegate VehicleTag[]
        dlg_GetGroupsVehicles(string[] groups);

    public delegate VehicleSummary
        dlg_GetVehicleSummaryByID(Int64 VehicleID);

    #endregion

    #region UpdateVehicle
    /// <summary>
    /// Keeps the registration field order, with three changes: OldCustomerID and OwnershipComments
    /// follow CustomerID, and ModifiedBy replaces RegisteredBy. VehicleID and TStamp trail at the
    /// end, as in the other update delegates here.
    /// </summary>
    public delegate bool dlg_UpdateVehicle(
            Int64 CustomerID,
            Int64 OldCustomerID,
            string OwnershipComments,
            String AccountID,
            String GroupID,
            String BranchID,
            String FinancerID,
            String PackageID,
            String RegNo,
            String EngineNo,
            String ChasisNo,
            String BrandID,
            Int32 ModelYear,
            String ColorID,
            String PinCode,
            DateTime InstallationDate,
            DateTime ServiceExpiryDate,
            String EmgPinCode,
            String EmgContactNo1,
            String EmgContactNo2,
            String EmgCellNo1,
            String EmgCellNo2,
            String Email,
            String SmsGateway,
            String DefaultRouteID,
            String DriverName,
            String Comments,
            String ServiceStatusID,
            String LocationStatus,
            bool AutoSMS,
            String Alerts,
            bool AutoEmail,
            String EmailAlerts,
            Int64 MaintenanceThreshold,
            Int64 NextMaintenanceAlert,
            String ModifiedBy,
            Int64 VehicleID,
            String TStamp
        );

    public delegate bool dlg_DeleteVehicle(Int64 vehicleID, String TStamp, String DeletedBy);

    public delegate int dlg_UpdateAutoSMS(bool SendAlerts, long VehicleID, string CellNo);

    /// <summary>
    /// Takes a location status and an hour count but no vehicle ID, unlike dlg_UpdateLocationStatus
    /// below.
    /// </summary>
    public delegate bool dlg_UpdateNRStatus(string LocationStatus, int NrHours);
    public delegate bool dlg_UpdateLocationStatus(string LocationStatus, long VehicleID);

    public delegate bool dlg_AuthenticateVehicle(Int64 vehicleID, String memberid);

    public delegate String dlg_GetSMSContactNumbers(Int64 VehicleID);

    #endregion
}
