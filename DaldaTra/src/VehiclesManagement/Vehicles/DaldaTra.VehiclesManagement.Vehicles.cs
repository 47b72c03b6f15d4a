/*
 * Declares the WCF service contract for managing tracked vehicles in two forms: IVehicles with
 * blocking calls, and IVehiclesAsync, which exposes the same operations as Begin/End pairs in the
 * asynchronous programming model. Each async pair carries the same Action and ReplyAction URIs as
 * its synchronous twin, and the async contract is named IVehicles, so both describe one wire
 * contract and either can be used against the same endpoint. An async caller starts an operation
 * with Begin, gets its result by passing the returned IAsyncResult to the matching End, and
 * manages the channel through the inherited ICommunicationObject members.
 */
namespace DaldaTra.VehiclesManagement.Vehicles {
    /// <summary>
    /// Service Contract for TF Vehicles ...
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IVehicles {
        
        /// <summary>
        /// The Action and ReplyAction URIs route the request and reply messages to this operation,
        /// so they must match the service's copy exactly; the async pair repeats them. Parameter
        /// names become the message's element names, so renaming one changes the wire format even
        /// though the C# still compiles. The call returns a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/RegisterVehicle", ReplyAction="http://tempuri.org/IVehicles/RegisterVehicleResponse")]
        long RegisterVehicle(long CustomerID, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, System.DateTime InstallationDate, System.DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, bool AutoSMS, string Alerts, bool AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string RegisteredBy);
        
        /// <summary>
        /// Takes a narrower set of vehicle fields than RegisterVehicle, with no AccountID,
        /// EngineNo, ChasisNo, pin codes or maintenance values. It adds the tracker fields
        /// TrackerType, TrackerIMEI, SimNo, BaseSimNo and GprsTag, which RegisterVehicle does not
        /// accept, and it also returns a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/NewVehicleTransaction", ReplyAction="http://tempuri.org/IVehicles/NewVehicleTransactionResponse")]
        long NewVehicleTransaction(long CustomerID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string BrandID, int ModelYear, string ColorID, System.DateTime InstallationDate, System.DateTime ServiceExpiryDate, string EmgCellNo1, string Email, string SmsGateway, string ServiceStatusID, bool AutoSMS, bool AutoEmail, string TrackerType, string TrackerIMEI, string SimNo, string BaseSimNo, string GprsTag, string RegisteredBy);
        
        /// <summary>
        /// Uses RegisterVehicle's field list with four changes: OldCustomerID and OwnershipComments
        /// follow CustomerID, ModifiedBy takes the place of RegisteredBy, and VehicleID and TStamp
        /// come last. That makes 38 positional arguments, and the call reports only a bool. Many
        /// neighbours are strings, so a swapped pair such as EngineNo and ChasisNo still compiles,
        /// which means callers must keep this exact order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/UpdateVehicle", ReplyAction="http://tempuri.org/IVehicles/UpdateVehicleResponse")]
        bool UpdateVehicle(long CustomerID, long OldCustomerID, string OwnershipComments, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, System.DateTime InstallationDate, System.DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, bool AutoSMS, string Alerts, bool AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string ModifiedBy, long VehicleID, string TStamp);
        
        /// <summary>
        /// Identifies the vehicle by VehicleID together with a TStamp string, the same pair that
        /// UpdateVehicle ends with. DeletedBy records who made the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/UnRegisterVehicle", ReplyAction="http://tempuri.org/IVehicles/UnRegisterVehicleResponse")]
        bool UnRegisterVehicle(long VehicleID, string TStamp, string DeletedBy);
        
        /// <summary>
        /// Returns the full Vehicle record for one ID. GetVehicleSummaryByID takes the same long
        /// key but returns the smaller VehicleSummary type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetVehicleByID", ReplyAction="http://tempuri.org/IVehicles/GetVehicleByIDResponse")]
        DaldaTra.VehiclesManagement.Vehicles.Vehicle GetVehicleByID(long VehicleID);
        
        /// <summary>
        /// Returns full Vehicle records. The first parameter is named Vehicle, the same as the
        /// returned type, and that name is what appears in the request message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/FindVehicles", ReplyAction="http://tempuri.org/IVehicles/FindVehiclesResponse")]
        DaldaTra.VehiclesManagement.Vehicles.Vehicle[] FindVehicles(string Vehicle, string EngineNo, string ChasisNo, string TrackerIMEI, string GPRSTag, string MemberID);
        
        /// <summary>
        /// Unlike FindVehicles, this also filters by SimNo and BranchID and returns
        /// VehicleTechListItem rows rather than full records. The parameter names, EnginNo
        /// included, are the message element names and must stay as written to keep matching the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/SearchVehicles", ReplyAction="http://tempuri.org/IVehicles/SearchVehiclesResponse")]
        DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem[] SearchVehicles(string EnginNo, string ChasisNo, string SimNo, string ImeiNo, string GprsTag, string BranchID, string MemberID);
        
        /// <summary>
        /// Returns lightweight VehicleTag items keyed by a string user ID. GetGroupsVehicles and
        /// GetUserNRVehicles return the same item type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetUserVehicles", ReplyAction="http://tempuri.org/IVehicles/GetUserVehiclesResponse")]
        DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] GetUserVehicles(string userID);
        
        /// <summary>
        /// This is the only operation in the contract that takes an array, and the whole groups
        /// array is serialized into a single request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetGroupsVehicles", ReplyAction="http://tempuri.org/IVehicles/GetGroupsVehiclesResponse")]
        DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] GetGroupsVehicles(string[] groups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetVehicleSummaryByID", ReplyAction="http://tempuri.org/IVehicles/GetVehicleSummaryByIDResponse")]
        DaldaTra.VehiclesManagement.Vehicles.VehicleSummary GetVehicleSummaryByID(long VehicleID);
        
        /// <summary>
        /// Checks a pin code against one vehicle and returns a bool, sending the user string with
        /// it. VerifyEmgPinCode below has the same shape for the emergency pin, so the two are easy
        /// to mix up at a call site.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/VerifyPinCode", ReplyAction="http://tempuri.org/IVehicles/VerifyPinCodeResponse")]
        bool VerifyPinCode(string pinCode, long vehicleID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/VerifyEmgPinCode", ReplyAction="http://tempuri.org/IVehicles/VerifyEmgPinCodeResponse")]
        bool VerifyEmgPinCode(string emgPinCode, long vehicleID, string user);
        
        /// <summary>
        /// Returns generic ClsListObject items rather than a vehicle type, as GetMemberVehicles
        /// also does. It takes a numeric customerID plus the string userID and webID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetCustomerVehiclesList", ReplyAction="http://tempuri.org/IVehicles/GetCustomerVehiclesListResponse")]
        DaldaTra.ClsListObject[] GetCustomerVehiclesList(long customerID, string userID, string webID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetUserNRVehicles", ReplyAction="http://tempuri.org/IVehicles/GetUserNRVehiclesResponse")]
        DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] GetUserNRVehicles(string userID);
        
        /// <summary>
        /// Both parameters are long, with NextMaintenanceAlert first and VehicleID second. Passing
        /// them in the wrong order still compiles and sends the alert value as the vehicle ID. The
        /// result is an int rather than the bool the other updates return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/UpdateNextMaintenanceAlert", ReplyAction="http://tempuri.org/IVehicles/UpdateNextMaintenanceAlertResponse")]
        int UpdateNextMaintenanceAlert(long NextMaintenanceAlert, long VehicleID);

        /// <summary>
        /// Keyed by a string memberID, and returns the same ClsListObject items as
        /// GetCustomerVehiclesList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicles/GetMemberVehicles", ReplyAction="http://tempuri.org/IVehicles/GetMemberVehiclesResponse")]
        DaldaTra.ClsListObject[] GetMemberVehicles(string memberID);
    }
    
    /// <summary>
    /// Async Service Contract for TF Vehicles ...
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IVehicles")]
    public interface IVehiclesAsync : System.ServiceModel.ICommunicationObject {
        
        /// <summary>
        /// AsyncPattern=true makes WCF treat this Begin method and EndRegisterVehicle as one
        /// operation with the same Action as RegisterVehicle. The cb and state arguments stay local
        /// to the call and are not sent to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/RegisterVehicle", ReplyAction="http://tempuri.org/IVehicles/RegisterVehicleResponse")]
        System.IAsyncResult BeginRegisterVehicle(long CustomerID, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, System.DateTime InstallationDate, System.DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, bool AutoSMS, string Alerts, bool AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string RegisteredBy, System.AsyncCallback cb, object state);
        
        /// <summary>
        /// End methods carry no attribute, because WCF pairs each one with its Begin by name. This
        /// one must receive the IAsyncResult returned by BeginRegisterVehicle. If called before the
        /// reply arrives it blocks, and it then returns the same long the synchronous call would.
        /// </summary>
        long EndRegisterVehicle(System.IAsyncResult iResult);
        
        /// <summary>
        /// Takes the tracker fields in the same order as NewVehicleTransaction, followed by the
        /// callback and caller state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/NewVehicleTransaction", ReplyAction="http://tempuri.org/IVehicles/NewVehicleTransactionResponse")]
        System.IAsyncResult BeginNewVehicleTransaction(long CustomerID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string BrandID, int ModelYear, string ColorID, System.DateTime InstallationDate, System.DateTime ServiceExpiryDate, string EmgCellNo1, string Email, string SmsGateway, string ServiceStatusID, bool AutoSMS, bool AutoEmail, string TrackerType, string TrackerIMEI, string SimNo, string BaseSimNo, string GprsTag, string RegisteredBy, System.AsyncCallback cb, object state);
        
        /// <summary>
        /// Any fault raised by the service for this operation surfaces as an exception here, not in
        /// the Begin call.
        /// </summary>
        long EndNewVehicleTransaction(System.IAsyncResult iResult);
        
        /// <summary>
        /// Takes the same 38 positional arguments as UpdateVehicle plus cb and state, so the
        /// ordering trap described there applies here too.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/UpdateVehicle", ReplyAction="http://tempuri.org/IVehicles/UpdateVehicleResponse")]
        System.IAsyncResult BeginUpdateVehicle(long CustomerID, long OldCustomerID, string OwnershipComments, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, System.DateTime InstallationDate, System.DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, bool AutoSMS, string Alerts, bool AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string ModifiedBy, long VehicleID, string TStamp, System.AsyncCallback cb, object state);
        
        /// <summary>
        /// Returns the same bool that UpdateVehicle would, and must be given the IAsyncResult from
        /// BeginUpdateVehicle.
        /// </summary>
        bool EndUpdateVehicle(System.IAsyncResult iResult);
        
        /// <summary>
        /// Sends VehicleID, TStamp and DeletedBy, matching UnRegisterVehicle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/UnRegisterVehicle", ReplyAction="http://tempuri.org/IVehicles/UnRegisterVehicleResponse")]
        System.IAsyncResult BeginUnRegisterVehicle(long VehicleID, string TStamp, string DeletedBy, System.AsyncCallback cb, object state);
        
        bool EndUnRegisterVehicle(System.IAsyncResult iResult);
        
        /// <summary>
        /// Like every Begin here, this returns at once, and the Vehicle arrives only through
        /// EndGetVehicleByID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetVehicleByID", ReplyAction="http://tempuri.org/IVehicles/GetVehicleByIDResponse")]
        System.IAsyncResult BeginGetVehicleByID(long VehicleID, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.Vehicle EndGetVehicleByID(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/FindVehicles", ReplyAction="http://tempuri.org/IVehicles/FindVehiclesResponse")]
        System.IAsyncResult BeginFindVehicles(string Vehicle, string EngineNo, string ChasisNo, string TrackerIMEI, string GPRSTag, string MemberID, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.Vehicle[] EndFindVehicles(System.IAsyncResult iResult);
        
        /// <summary>
        /// The parameter names match the synchronous SearchVehicles, EnginNo included, because both
        /// produce the same message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/SearchVehicles", ReplyAction="http://tempuri.org/IVehicles/SearchVehiclesResponse")]
        System.IAsyncResult BeginSearchVehicles(string EnginNo, string ChasisNo, string SimNo, string ImeiNo, string GprsTag, string BranchID, string MemberID, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem[] EndSearchVehicles(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetUserVehicles", ReplyAction="http://tempuri.org/IVehicles/GetUserVehiclesResponse")]
        System.IAsyncResult BeginGetUserVehicles(string userID, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] EndGetUserVehicles(System.IAsyncResult iResult);
        
        /// <summary>
        /// Takes the same groups array as the synchronous call, with cb and state appended after
        /// it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetGroupsVehicles", ReplyAction="http://tempuri.org/IVehicles/GetGroupsVehiclesResponse")]
        System.IAsyncResult BeginGetGroupsVehicles(string[] groups, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] EndGetGroupsVehicles(System.IAsyncResult iResult);
        
        /// <summary>
        /// In this interface GetUserNRVehicles comes before GetVehicleSummaryByID, an order that
        /// differs from IVehicles. WCF matches operations by Action, not by position, so the
        /// difference has no effect.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetUserNRVehicles", ReplyAction="http://tempuri.org/IVehicles/GetUserNRVehiclesResponse")]
        System.IAsyncResult BeginGetUserNRVehicles(string userID, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] EndGetUserNRVehicles(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetVehicleSummaryByID", ReplyAction="http://tempuri.org/IVehicles/GetVehicleSummaryByIDResponse")]
        System.IAsyncResult BeginGetVehicleSummaryByID(long VehicleID, System.AsyncCallback cb, object state);
        
        DaldaTra.VehiclesManagement.Vehicles.VehicleSummary EndGetVehicleSummaryByID(System.IAsyncResult iResult);
        
        /// <summary>
        /// Shares its shape with BeginVerifyEmgPinCode, so pairing the wrong End method with either
        /// one is easy to miss.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/VerifyPinCode", ReplyAction="http://tempuri.org/IVehicles/VerifyPinCodeResponse")]
        System.IAsyncResult BeginVerifyPinCode(string pinCode, long vehicleID, string user, System.AsyncCallback cb, object state);
        
        bool EndVerifyPinCode(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/VerifyEmgPinCode", ReplyAction="http://tempuri.org/IVehicles/VerifyEmgPinCodeResponse")]
        System.IAsyncResult BeginVerifyEmgPinCode(string emgPinCode, long vehicleID, string user, System.AsyncCallback cb, object state);
        
        bool EndVerifyEmgPinCode(System.IAsyncResult iResult);
        
        /// <summary>
        /// Passes the numeric customerID and the two string IDs in the same order as the
        /// synchronous GetCustomerVehiclesList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetCustomerVehiclesList", ReplyAction="http://tempuri.org/IVehicles/GetCustomerVehiclesListResponse")]
        System.IAsyncResult BeginGetCustomerVehiclesList(long customerID, string userID, string webID, System.AsyncCallback cb, object state);
        
        DaldaTra.ClsListObject[] EndGetCustomerVehiclesList(System.IAsyncResult iResult);
        
        /// <summary>
        /// Has the same long-then-long ordering as the synchronous version, with cb and state after
        /// VehicleID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/UpdateNextMaintenanceAlert", ReplyAction="http://tempuri.org/IVehicles/UpdateNextMaintenanceAlertResponse")]
        System.IAsyncResult BeginUpdateNextMaintenanceAlert(long NextMaintenanceAlert, long VehicleID, System.AsyncCallback cb, object state);
        
        /// <summary>
        /// Returns the int reported by the service for the maintenance alert update.
        /// </summary>
        int EndUpdateNextMaintenanceAlert(System.IAsyncResult iResult);

        /// <summary>
        /// Like each operation in IVehicles, GetMemberVehicles has a matching Begin/End pair in
        /// this interface.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IVehicles/GetMemberVehicles", ReplyAction="http://tempuri.org/IVehicles/GetMemberVehiclesResponse")]
        System.IAsyncResult BeginGetMemberVehicles(string memberID, System.AsyncCallback cb, object state);
        
        /// <summary>
        /// Returns the ClsListObject array for the member once the reply arrives, and must be given
        /// the IAsyncResult from BeginGetMemberVehicles.
        /// </summary>
        DaldaTra.ClsListObject[] EndGetMemberVehicles(System.IAsyncResult iResult);
    }
}
