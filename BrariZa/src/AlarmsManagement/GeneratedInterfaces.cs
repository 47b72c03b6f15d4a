#pragma warning disable 1591

namespace BrariZa.AlarmsManagement {
    
    /// <summary>
    /// Prepares an object for binding to Windows controls.
    /// </summary>
    [System.ComponentModel.DataObject()]
    public class DxVehicleAlarmsArchive : BrariZa.AlarmsManagement.DxVehicleAlarms {
        
        /// <summary>
        /// Initializes a new instance of the DxVehicleAlarmsArchive class.
        /// </summary>
        public DxVehicleAlarmsArchive() : 
                base() {
            // This assignment is the only thing that sets this class apart from DxVehicleAlarms,
            // so removing it leaves an object that behaves like the plain vehicle alarms class. It
            // runs after the base constructor has finished, so it takes precedence over any value
            // the base constructor gives the flag. Moving it into a field initializer or ahead of
            // base initialization would let a later base assignment overwrite it.
            this.m_IsArchive = true;
        }
    }
}

namespace BrariZa.AlarmsManagement {
    
    
    /// <summary>
    /// Represents the method that will handle the AutoProcessAlerts.
    /// </summary>
    public delegate int dlg_AutoProcessAlerts();
    
    /// <summary>
    /// Represents the method that will handle the DeleteGroupAlarms.
    /// </summary>
    public delegate long dlg_DeleteGroupAlarms(string groupID);
    
    /// <summary>
    /// Represents the method that will handle the DeleteVehicleAlarms.
    /// </summary>
    public delegate long dlg_DeleteVehicleAlarms(long vehicleID);
    
    /// <summary>
    /// Represents the method that will handle the Exception.
    /// </summary>
    public delegate void dlg_Exception(string refNmea, System.Exception ex);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsByDate.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsByDate(string[] groups, System.DateTime startDate, System.DateTime endDate, int alarmType);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsByDateByPage.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsByDateByPage(string[] groups, System.DateTime startDate, System.DateTime endDate, int alarmType, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsByVehicle.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsByVehicle(long vehicleID);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsByVehicleByPage.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsByVehicleByPage(long vehicleID, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsThatAreNeitherPickedNorProcessed.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsThatAreNeitherPickedNorProcessed(int hours);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsThatArePickedButNotProcessed.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsThatArePickedButNotProcessed(int hours);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsWithSpecificPickingTime.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsWithSpecificPickingTime(int hours);
    
    /// <summary>
    /// Represents the method that will handle the GetAlarmsWithSpecificProcessingTime.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetAlarmsWithSpecificProcessingTime(int hours);
    
    /// <summary>
    /// Represents the method that will handle the GetGroupAlarms.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetGroupAlarms(string groupID, System.DateTime startDate, System.DateTime endDate);
    
    /// <summary>
    /// Represents the method that will handle the GetLatestAlarmByVehicleAndType.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm dlg_GetLatestAlarmByVehicleAndType(long vehicleID, short AlarmType);
    
    /// <summary>
    /// Represents the method that will handle the GetLatestAlarms.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetLatestAlarms();
    
    /// <summary>
    /// Represents the method that will handle the GetLatestAlarmsByGroups.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetLatestAlarmsByGroups(string[] groups);
    
    /// <summary>
    /// Represents the method that will handle the GetPickedAndProcessedAlarmsWithTimeDelay.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetPickedAndProcessedAlarmsWithTimeDelay(int hours);
    
    /// <summary>
    /// Represents the method that will handle the GetSpecificGroupAlarms.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetSpecificGroupAlarms(string groupID, System.DateTime startDate, System.DateTime endDate, short alarmType);
    
    /// <summary>
    /// Represents the method that will handle the GetSpecificVehicleAlarms.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetSpecificVehicleAlarms(long vehicleID, System.DateTime startDate, System.DateTime endDate, short alarmType);
    
    /// <summary>
    /// Represents the method that will handle the GetVehicleAlarms.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetVehicleAlarms(long vehicleID, System.DateTime startDate, System.DateTime endDate, int alarmType);
    
    /// <summary>
    /// Represents the method that will handle the GetVehicleAlarmsByPage.
    /// </summary>
    public delegate DaldaTra.AlarmsManagement.Alarm[] dlg_GetVehicleAlarmsByPage(long vehicleID, System.DateTime startDate, System.DateTime endDate, int alarmType, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the LogAlarm.
    /// </summary>
    public delegate bool dlg_LogAlarm(System.DateTime gpsTime, double latitude, double longitude, short alarmType, string alarmDetail, string refNmea, long vehicleID, string regNo, string groupID);
    
    /// <summary>
    /// Represents the method that will handle the PickAlarmToProcess.
    /// </summary>
    public delegate bool dlg_PickAlarmToProcess(string pickerName, System.Guid alarmUID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the ProcessAlarm.
    /// </summary>
    public delegate bool dlg_ProcessAlarm(string processorName, System.Guid logUID, System.Guid uid);
}

namespace BrariZa.AnalogInputs {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewAnalogInput.
    /// </summary>
    public delegate bool dlg_DefineNewAnalogInput(string ainpID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteAnalogInput.
    /// </summary>
    public delegate bool dlg_DeleteAnalogInput(string ainpID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetAnalogInputs.
    /// </summary>
    public delegate DsAnalogInputs.AnalogInputsDataTable dlg_GetAnalogInputs();
    
    /// <summary>
    /// Represents the method that will handle the GetList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveAnalogInputs.
    /// </summary>
    public delegate int dlg_SaveAnalogInputs(DsAnalogInputs ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateAnalogInput.
    /// </summary>
    public delegate bool dlg_UpdateAnalogInput(string title, string comments, string ainpID, string TStamp);
}

namespace BrariZa.BillMonitors {
    
    
    /// <summary>
    /// Represents the method that will handle the GetAllGprsDataByVehicleID.
    /// </summary>
    public delegate DaldaTra.BillMonitors.GPRSTrafficDetails[] dlg_GetAllGprsDataByVehicleID(long vehicleID, System.DateTime startTime, System.DateTime endTime);
    
    /// <summary>
    /// Represents the method that will handle the GetAllGprsDataOfVehicle.
    /// </summary>
    public delegate DaldaTra.BillMonitors.GPRSTrafficDetails[] dlg_GetAllGprsDataOfVehicle(string gprsTag, System.DateTime startTime, System.DateTime endTime);
    
    /// <summary>
    /// Represents the method that will handle the GetAllSMSDataBySimNo.
    /// </summary>
    public delegate DaldaTra.BillMonitors.SMSTrafficDetails[] dlg_GetAllSMSDataBySimNo(string simNo, System.DateTime startTime, System.DateTime endTime);
    
    /// <summary>
    /// Represents the method that will handle the GetAllSMSDataByVehicleID.
    /// </summary>
    public delegate DaldaTra.BillMonitors.SMSTrafficDetails[] dlg_GetAllSMSDataByVehicleID(long vehicleID, System.DateTime startTime, System.DateTime endTime);
    
    /// <summary>
    /// Represents the method that will handle the GetGprsDataReport.
    /// </summary>
    public delegate DaldaTra.BillMonitors.GPRSTrafficReport[] dlg_GetGprsDataReport(string[] groups, System.DateTime startingDate, System.DateTime endingDate);
    
    /// <summary>
    /// Represents the method that will handle the GetSMSDataReport.
    /// </summary>
    public delegate DaldaTra.BillMonitors.SMSTrafficReport[] dlg_GetSMSDataReport(string[] groups, System.DateTime startingDate, System.DateTime endingDate);
    
    /// <summary>
    /// Represents the method that will handle the LogGprsData.
    /// </summary>
    public delegate bool dlg_LogGprsData(string GprsTag, System.Nullable<long> VehicleID, string RegNo, string GroupID, string IP, int Port, string RefNmea, short NmeaLength);
    
    /// <summary>
    /// Represents the method that will handle the LogSMSData.
    /// </summary>
    public delegate bool dlg_LogSMSData(string cellNo, System.Nullable<long> vehicleID, string regNo, string GroupID, string sms);
}

namespace BrariZa.CommandLogs {
    
    
    /// <summary>
    /// Represents the method that will handle the DeleteRecievedReplies.
    /// </summary>
    public delegate bool dlg_DeleteRecievedReplies(string uid, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the DeleteRecievedRepliesFromVehicle.
    /// </summary>
    public delegate long dlg_DeleteRecievedRepliesFromVehicle(long vehicleID);
    
    /// <summary>
    /// Represents the method that will handle the DeleteSentCommand.
    /// </summary>
    public delegate bool dlg_DeleteSentCommand(string deletedBy, string uid, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the DeleteSentCommandToVehicle.
    /// </summary>
    public delegate long dlg_DeleteSentCommandToVehicle(string deletedBy, long vehicleID);
    
    /// <summary>
    /// Represents the method that will handle the Exception.
    /// </summary>
    public delegate void dlg_Exception(string message, System.Exception ex);
    
    /// <summary>
    /// Represents the method that will handle the GetCommands.
    /// </summary>
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetCommands(string priority, string status, string medium, string gateway);
    
    /// <summary>
    /// Represents the method that will handle the GetCommandsAsDataTable.
    /// </summary>
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetCommandsAsDataTable(string priority, string status, string medium, string gateway);
    
    /// <summary>
    /// Represents the method that will handle the LogRecievedReply.
    /// </summary>
    public delegate bool dlg_LogRecievedReply(string cellNo, string Reply, System.Nullable<long> vehicleID, string regNo, string medium, string gateway);
    
    /// <summary>
    /// Represents the method that will handle the MarkSentCommand.
    /// </summary>
    public delegate bool dlg_MarkSentCommand(string status, string sessionid, string messageid, string markedBy, string uid, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the QueueCommand.
    /// </summary>
    public delegate bool dlg_QueueCommand(string cellNo, string Command, long vehicleID, string regNo, string Priority, string medium, string sentBy, System.Nullable<System.Guid> logUID);
}

namespace BrariZa.CriticalAreas {
    
    
    /// <summary>
    /// Represents the method that will handle the AddCriticalArea.
    /// </summary>
    public delegate bool dlg_AddCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteCriticalArea.
    /// </summary>
    public delegate bool dlg_DeleteCriticalArea(string uid, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the GetCriticalArea.
    /// </summary>
    public delegate DaldaTra.CriticalAreas.CriticalArea dlg_GetCriticalArea(string UID);
    
    /// <summary>
    /// Represents the method that will handle the GetCriticalAreas.
    /// </summary>
    public delegate DaldaTra.CriticalAreas.CriticalArea[] dlg_GetCriticalAreas(string memberid);
    
    /// <summary>
    /// Represents the method that will handle the UpdateCriticalArea.
    /// </summary>
    public delegate bool dlg_UpdateCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string ModifiedBy, string UID);
}

namespace BrariZa.CustomersManagement.BusinessTypes {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewBusinessType.
    /// </summary>
    public delegate bool dlg_DefineNewBusinessType(string BusinessTypeID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteBusinessType.
    /// </summary>
    public delegate bool dlg_DeleteBusinessType(string BusinessTypeID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetBusinessTypeList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetBusinessTypeList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the GetBusinessTypes.
    /// </summary>
    public delegate DsBusinessTypes.BusinessTypesDataTable dlg_GetBusinessTypes();
    
    /// <summary>
    /// Represents the method that will handle the SaveBusinessTypes.
    /// </summary>
    public delegate int dlg_SaveBusinessTypes(DsBusinessTypes ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateBusinessType.
    /// </summary>
    public delegate bool dlg_UpdateBusinessType(string title, string comments, string BusinessTypeID, string TStamp);
}

namespace BrariZa.CustomersManagement.Cities {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewCity.
    /// </summary>
    public delegate bool dlg_DefineNewCity(string CityID, string DistrictID, string ProvinceID, string CountryCode, string Name);
    
    /// <summary>
    /// Represents the method that will handle the DeleteCity.
    /// </summary>
    public delegate bool dlg_DeleteCity(string CityID, string DistrictID, string ProvinceID, string CountryCode, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetCities.
    /// </summary>
    public delegate DsCities.CitiesDataTable dlg_GetCities();
    
    /// <summary>
    /// Represents the method that will handle the GetCitiesByCountry.
    /// </summary>
    public delegate DsCities.CitiesDataTable dlg_GetCitiesByCountry(string CountryID);
    
    /// <summary>
    /// Represents the method that will handle the GetCitiesByDistrictID.
    /// </summary>
    public delegate DsCities.CitiesDataTable dlg_GetCitiesByDistrictID(string DistrictID, string ProvinceID, string CountryCode);
    
    /// <summary>
    /// Represents the method that will handle the GetCitiesListByCountry.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetCitiesListByCountry(string CountryID, bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveCities.
    /// </summary>
    public delegate int dlg_SaveCities(DsCities ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateCity.
    /// </summary>
    public delegate bool dlg_UpdateCity(string Name, string CityID, string DistrictID, string ProvinceID, string CountryCode, string TStamp);
}

namespace BrariZa.CustomersManagement.ComplaintStatuses {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewComplaintStatus.
    /// </summary>
    public delegate bool dlg_DefineNewComplaintStatus(string ComplaintStatusID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteComplaintStatus.
    /// </summary>
    public delegate bool dlg_DeleteComplaintStatus(string ComplaintStatusID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintStatuses.
    /// </summary>
    public delegate DsComplaintStatuses.ComplaintStatusDataTable dlg_GetComplaintStatuses();
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintStatusesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetComplaintStatusesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveComplaintStatuses.
    /// </summary>
    public delegate int dlg_SaveComplaintStatuses(DsComplaintStatuses ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateComplaintStatus.
    /// </summary>
    public delegate bool dlg_UpdateComplaintStatus(string title, string comments, string ComplaintStatusID, string TStamp);
}

namespace BrariZa.CustomersManagement.ComplaintTypes {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewComplaintType.
    /// </summary>
    public delegate bool dlg_DefineNewComplaintType(string ComplaintTypeID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteComplaintType.
    /// </summary>
    public delegate bool dlg_DeleteComplaintType(string ComplaintTypeID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintTypes.
    /// </summary>
    public delegate DsComplaintTypes.ComplaintTypesDataTable dlg_GetComplaintTypes();
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintTypesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetComplaintTypesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveComplaintTypes.
    /// </summary>
    public delegate int dlg_SaveComplaintTypes(DsComplaintTypes ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateComplaintType.
    /// </summary>
    public delegate bool dlg_UpdateComplaintType(string title, string comments, string ComplaintTypeID, string TStamp);
}

namespace BrariZa.CustomersManagement.Countries {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewCountry.
    /// </summary>
    public delegate bool dlg_DefineNewCountry(string Code, string Name);
    
    /// <summary>
    /// Represents the method that will handle the DeleteCountry.
    /// </summary>
    public delegate bool dlg_DeleteCountry(string Code, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetCountries.
    /// </summary>
    public delegate DsCountries.CountriesDataTable dlg_GetCountries();
    
    /// <summary>
    /// Represents the method that will handle the GetCountriesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetCountriesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveCountries.
    /// </summary>
    public delegate int dlg_SaveCountries(DsCountries ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateCountry.
    /// </summary>
    public delegate bool dlg_UpdateCountry(string Name, string Code, string TStamp);
}

namespace BrariZa.CustomersManagement.CustomerComplaints {
    
    
    /// <summary>
    /// Represents the method that will handle the AddComplaint.
    /// </summary>
    public delegate long dlg_AddComplaint(long CustomerID, System.Nullable<long> VehicleID, string Subject, string Detail, string ContactNo, string Email, string ComplaintTypeID, string WebID, string FleetAccountID, string MemberID, string Status);
    
    /// <summary>
    /// Represents the method that will handle the AddComplaintNote.
    /// </summary>
    public delegate bool dlg_AddComplaintNote(long TicketNo, string Comments, string CommentedBy);
    
    /// <summary>
    /// Represents the method that will handle the ChangeStatus.
    /// </summary>
    public delegate bool dlg_ChangeStatus(string Status, long TicketNo, string TStamp, string ChangedBy);
    
    /// <summary>
    /// Represents the method that will handle the Emailed.
    /// </summary>
    public delegate bool dlg_Emailed(bool Emailed, long TicketNo);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaint.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint dlg_GetComplaint(long TicketNo);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintHistory.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.ComplaintHistory[] dlg_GetComplaintHistory(long TicketNo);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaints.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaints(long CustomerID, string Status);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByPage.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByPage(long CustomerID, string Status, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByStatus.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByStatus(string[] groups, string Status);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByStatusByPage.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByStatusByPage(string memberID, string Status, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByTime.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByTime(string[] groups, System.DateTime startTime, System.DateTime endTime);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByTimeByPage.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByTimeByPage(string memberID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByVehicle.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByVehicle(long VehicleID, string Status);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByVehicleByPage.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetComplaintsByVehicleByPage(long VehicleID, string Status, int pagenum, int pagesize);
    
    /// <summary>
    /// Represents the method that will handle the GetEmailedComplaints.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint[] dlg_GetEmailedComplaints(bool Emailed);
}

namespace BrariZa.CustomersManagement.Customers {
    
    
    /// <summary>
    /// Represents the method that will handle the AddCustomer.
    /// </summary>
    public delegate long dlg_AddCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteCustomer.
    /// </summary>
    public delegate bool dlg_DeleteCustomer(string DeletedBy, long CustomerID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the FindCustomers.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.Customers.CustomerListItem[] dlg_FindCustomers(string Name, string CustomerID, string NIC, string AccountID, string ContactNo, string BranchID);
    
    /// <summary>
    /// Represents the method that will handle the GetCustomerByCustomerID.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.Customers.Customer dlg_GetCustomerByCustomerID(long customerID);
    
    /// <summary>
    /// Represents the method that will handle the GetCustomers.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.Customers.Customer[] dlg_GetCustomers();
    
    /// <summary>
    /// Represents the method that will handle the GetCustomersByCustomerIDs.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.Customers.Customer[] dlg_GetCustomersByCustomerIDs(long[] customerID);
    
    /// <summary>
    /// Represents the method that will handle the UpdateCustomer.
    /// </summary>
    public delegate long dlg_UpdateCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string ModifiedBy, long Original_CustomerID, string Original_TStamp);
}

namespace BrariZa.CustomersManagement.Designations {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewDesignation.
    /// </summary>
    public delegate bool dlg_DefineNewDesignation(string DesignationID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteDesignation.
    /// </summary>
    public delegate bool dlg_DeleteDesignation(string DesignationID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetDesignations.
    /// </summary>
    public delegate DsDesignations.DesignationsDataTable dlg_GetDesignations();
    
    /// <summary>
    /// Represents the method that will handle the GetDesignationsList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetDesignationsList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveDesignations.
    /// </summary>
    public delegate int dlg_SaveDesignations(DsDesignations ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateDesignation.
    /// </summary>
    public delegate bool dlg_UpdateDesignation(string title, string comments, string DesignationID, string TStamp);
}

namespace BrariZa.CustomersManagement.Districts {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewDistrict.
    /// </summary>
    public delegate bool dlg_DefineNewDistrict(string DistrictID, string ProvinceID, string CountryCode, string Name);
    
    /// <summary>
    /// Represents the method that will handle the DeleteDistrict.
    /// </summary>
    public delegate bool dlg_DeleteDistrict(string DistrictID, string ProvinceID, string CountryCode, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetDistricts.
    /// </summary>
    public delegate DsDistricts.DistrictsDataTable dlg_GetDistricts();
    
    /// <summary>
    /// Represents the method that will handle the GetDistrictsByID.
    /// </summary>
    public delegate DsDistricts.DistrictsDataTable dlg_GetDistrictsByID(string ProvinceID, string CountryCode);
    
    /// <summary>
    /// Represents the method that will handle the GetDistrictsListByID.
    /// </summary>
    public delegate System.Collections.ArrayList dlg_GetDistrictsListByID(bool includeSelectItem, string ProvinceID, string CountryCode);
    
    /// <summary>
    /// Represents the method that will handle the SaveDistricts.
    /// </summary>
    public delegate int dlg_SaveDistricts(DsDistricts ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateDistrict.
    /// </summary>
    public delegate bool dlg_UpdateDistrict(string Name, string DistrictID, string ProvinceID, string CountryCode, string TStamp);
}

namespace BrariZa.CustomersManagement.Provinces {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewProvince.
    /// </summary>
    public delegate bool dlg_DefineNewProvince(string ProvinceID, string CountryCode, string Name);
    
    /// <summary>
    /// Represents the method that will handle the DeleteProvince.
    /// </summary>
    public delegate bool dlg_DeleteProvince(string ProvinceID, string CountryCode, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetProvinces.
    /// </summary>
    public delegate DsProvinces.ProvincesDataTable dlg_GetProvinces();
    
    /// <summary>
    /// Represents the method that will handle the GetProvincesByCountryCode.
    /// </summary>
    public delegate DsProvinces.ProvincesDataTable dlg_GetProvincesByCountryCode(string CountryCode);
    
    /// <summary>
    /// Represents the method that will handle the GetProvincesListByCountry.
    /// </summary>
    public delegate System.Collections.ArrayList dlg_GetProvincesListByCountry(bool includeSelectItem, string CountryCode);
    
    /// <summary>
    /// Represents the method that will handle the SaveProvinces.
    /// </summary>
    public delegate int dlg_SaveProvinces(DsProvinces ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateProvince.
    /// </summary>
    public delegate bool dlg_UpdateProvince(string NewCountryCode, string Name, string ProvinceID, string OldCountryCode, string TStamp);
}

namespace BrariZa.CustomersManagement.WebGroups {
    
    
    /// <summary>
    /// Represents the method that will handle the AddWebGroup.
    /// </summary>
    public delegate bool dlg_AddWebGroup(string WebID, string GroupID, string CreatedBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteWebGroup.
    /// </summary>
    public delegate bool dlg_DeleteWebGroup(string WebID, string GroupID, string TStamp, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the GetWebGroups.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.WebGroups.WebGroup[] dlg_GetWebGroups(string WebID);
    
    /// <summary>
    /// Represents the method that will handle the GetWebVehicles.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.WebVehicles.WebVehicle[] dlg_GetWebVehicles(string WebID);
}

namespace BrariZa.CustomersManagement.WebVehicles {
    
    
    /// <summary>
    /// Represents the method that will handle the AddWebVehicle.
    /// </summary>
    public delegate bool dlg_AddWebVehicle(string WebID, long VehicleID, string CreatedBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteWebVehicle.
    /// </summary>
    public delegate bool dlg_DeleteWebVehicle(string WebID, long VehicleID, string TStamp, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the GetWebVehicles.
    /// </summary>
    public delegate DaldaTra.CustomersManagement.WebVehicles.WebVehicle[] dlg_GetWebVehicles(string WebID);
}

namespace BrariZa.DigitalInputs {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewDigitalInput.
    /// </summary>
    public delegate bool dlg_DefineNewDigitalInput(string dinpID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteDigitalInput.
    /// </summary>
    public delegate bool dlg_DeleteDigitalInput(string dinpID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetDigitalInputs.
    /// </summary>
    public delegate DsDigitalInputs.DigitalInputsDataTable dlg_GetDigitalInputs();
    
    /// <summary>
    /// Represents the method that will handle the GetList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveDigitalInputs.
    /// </summary>
    public delegate int dlg_SaveDigitalInputs(DsDigitalInputs ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateDigitalInput.
    /// </summary>
    public delegate bool dlg_UpdateDigitalInput(string title, string comments, string dinpID, string TStamp);
}

namespace BrariZa.DigitalOutputs {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewDigitalOutput.
    /// </summary>
    public delegate bool dlg_DefineNewDigitalOutput(string doutID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteDigitalOutput.
    /// </summary>
    public delegate bool dlg_DeleteDigitalOutput(string doutID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetDigitalOutputs.
    /// </summary>
    public delegate DsDigitalOutputs.DigitalOutputsDataTable dlg_GetDigitalOutputs();
    
    /// <summary>
    /// Represents the method that will handle the GetList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveDigitalOutputs.
    /// </summary>
    public delegate int dlg_SaveDigitalOutputs(DsDigitalOutputs ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateDigitalOutput.
    /// </summary>
    public delegate bool dlg_UpdateDigitalOutput(string title, string comments, string doutID, string TStamp);
}

namespace BrariZa.EmployeesManagement.DepartmentComplaints {
    
    
    /// <summary>
    /// Represents the method that will handle the AttachComplaintToDepartment.
    /// </summary>
    public delegate bool dlg_AttachComplaintToDepartment(string DepartmentID, string ComplaintID);
    
    /// <summary>
    /// Represents the method that will handle the DetachComplaintFromDepartment.
    /// </summary>
    public delegate bool dlg_DetachComplaintFromDepartment(string DepartmentID, string ComplaintID, byte[] TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetAllDepartmentComplaints.
    /// </summary>
    public delegate DsDepartmentComplaints.DepartmentComplaintsDataTable dlg_GetAllDepartmentComplaints();
    
    /// <summary>
    /// Represents the method that will handle the GetAllDepartmentsAndComplaintsReport.
    /// </summary>
    public delegate DsDepartmentComplaintsReport.DepartmentComplaintsDataTable dlg_GetAllDepartmentsAndComplaintsReport();
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsByDepartment.
    /// </summary>
    public delegate DsDepartmentComplaints.DepartmentComplaintsDataTable dlg_GetComplaintsByDepartment(string DepartmentID);
    
    /// <summary>
    /// Represents the method that will handle the GetComplaintsListByDepartment.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetComplaintsListByDepartment(string DepartmentID, string selectItemID, string selectItemDisplayValue);
    
    /// <summary>
    /// Represents the method that will handle the GetDepartmentComplaintsReport.
    /// </summary>
    public delegate DsDepartmentComplaintsReport.DepartmentComplaintsDataTable dlg_GetDepartmentComplaintsReport(string DepartmentID);
    
    /// <summary>
    /// Represents the method that will handle the GetDepartmentsByComplaint.
    /// </summary>
    public delegate DsDepartmentComplaints.DepartmentComplaintsDataTable dlg_GetDepartmentsByComplaint(string ComplaintID);
    
    /// <summary>
    /// Represents the method that will handle the SaveDepartmentComplaints.
    /// </summary>
    public delegate int dlg_SaveDepartmentComplaints(DsDepartmentComplaints ds);
}

namespace BrariZa.EmployeesManagement.Departments {
    
    
    /// <summary>
    /// Represents the method that will handle the DefineNewDepartment.
    /// </summary>
    public delegate bool dlg_DefineNewDepartment(string DepartmentID, string title, string comments);
    
    /// <summary>
    /// Represents the method that will handle the DeleteDepartment.
    /// </summary>
    public delegate bool dlg_DeleteDepartment(string DepartmentID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetDepartments.
    /// </summary>
    public delegate DsDepartments.DepartmentsDataTable dlg_GetDepartments();
    
    /// <summary>
    /// Represents the method that will handle the GetDepartmentsList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetDepartmentsList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the SaveDepartments.
    /// </summary>
    public delegate int dlg_SaveDepartments(DsDepartments ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateDepartment.
    /// </summary>
    public delegate bool dlg_UpdateDepartment(string title, string comments, string DepartmentID, string TStamp);
}

namespace BrariZa.EmployeesManagement.Employees {
    
    
    /// <summary>
    /// Represents the method that will handle the AddEmployee.
    /// </summary>
    public delegate bool dlg_AddEmployee(string NIC, string AccountID, string Password, string FirstName, string LastName, System.DateTime DOB, System.DateTime DOJ, string DesignationID, string DepartmentID, string BranchID, int BranchExt, int Salary, string ContactNo1, string ContactNo2, string CityID, string PAddress, string CAddress, string CreatedBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteEmployee.
    /// </summary>
    public delegate bool dlg_DeleteEmployee(string EmployeeID, byte[] TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetEmployees.
    /// </summary>
    public delegate DsEmployees.EmployeesDataTable dlg_GetEmployees();
    
    /// <summary>
    /// Represents the method that will handle the GetEmployeesByBranch.
    /// </summary>
    public delegate DsEmployees.EmployeesDataTable dlg_GetEmployeesByBranch(string BranchID);
    
    /// <summary>
    /// Represents the method that will handle the SaveEmployees.
    /// </summary>
    public delegate int dlg_SaveEmployees(DsEmployees ds);
    
    /// <summary>
    /// Represents the method that will handle the UpdateEmployee.
    /// </summary>
    public delegate bool dlg_UpdateEmployee(string FirstName, string LastName, System.DateTime DOB, System.DateTime DOJ, string DesignationID, string DepartmentID, string BranchID, int BranchExt, int Salary, string ContactNo1, string ContactNo2, string CityID, string PAddress, string CAddress, string ModifiedBy, string NIC, byte[] TStamp);
}

namespace BrariZa.EventManagement {
    
    
    /// <summary>
    /// Represents the method that will handle the CloseEvent.
    /// </summary>
    public delegate bool dlg_CloseEvent(string ModifiedBy, System.Guid UID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the DefineNewEventSource.
    /// </summary>
    public delegate bool dlg_DefineNewEventSource(string eventSourceID, string title, string description);
    
    /// <summary>
    /// Represents the method that will handle the DefineNewEventType.
    /// </summary>
    public delegate bool dlg_DefineNewEventType(string eventTypeID, string title, string description);
    
    /// <summary>
    /// Represents the method that will handle the DeleteEvent.
    /// </summary>
    public delegate bool dlg_DeleteEvent(string DeletedBy, System.Guid uid, string tStamp);
    
    /// <summary>
    /// Represents the method that will handle the DeleteEventSource.
    /// </summary>
    public delegate bool dlg_DeleteEventSource(string eventSourceID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the DeleteEventType.
    /// </summary>
    public delegate bool dlg_DeleteEventType(string eventTypeID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the DeleteNote.
    /// </summary>
    public delegate bool dlg_DeleteNote(System.Guid NoteUID, string TStamp, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteVehicle.
    /// </summary>
    public delegate bool dlg_DeleteVehicle(string Deletedby, System.Guid EventUID, long VehicleID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the GetAllEventsReportByTime.
    /// </summary>
    public delegate DaldaTra.EventManagement.VehicleReachReport[] dlg_GetAllEventsReportByTime(System.DateTime StartTime, System.DateTime EndTime);
    
    /// <summary>
    /// Represents the method that will handle the GetEvent.
    /// </summary>
    public delegate DaldaTra.EventManagement.Event dlg_GetEvent(System.Guid uid);
    
    /// <summary>
    /// Represents the method that will handle the GetEventReachReport.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventReachReport dlg_GetEventReachReport(System.Guid EventUID);
    
    /// <summary>
    /// Represents the method that will handle the GetEventReportByID.
    /// </summary>
    public delegate DaldaTra.EventManagement.VehicleReachReport[] dlg_GetEventReportByID(System.Guid EventUID);
    
    /// <summary>
    /// Represents the method that will handle the GetEventSources.
    /// </summary>
    public delegate DsEventSources.EventSourcesDataTable dlg_GetEventSources();
    
    /// <summary>
    /// Represents the method that will handle the GetEventSourcesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetEventSourcesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the GetEventSummary.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventNodeTag[] dlg_GetEventSummary(System.Guid uid);
    
    /// <summary>
    /// Represents the method that will handle the GetEventTypes.
    /// </summary>
    public delegate DsEventTypes.EventTypesDataTable dlg_GetEventTypes();
    
    /// <summary>
    /// Represents the method that will handle the GetEventTypesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetEventTypesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the GetEventUnits.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventUnit[] dlg_GetEventUnits(System.Guid EventUID);
    
    /// <summary>
    /// Represents the method that will handle the GetEventUnitsList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetEventUnitsList(System.Guid EventUID, bool includeDefaultItem, string optionKey, string optionVal);
    
    /// <summary>
    /// Represents the method that will handle the GetEventVehicles.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventVehicleNodeTag[] dlg_GetEventVehicles(System.Guid uid);
    
    /// <summary>
    /// Represents the method that will handle the GetEventsByStatus.
    /// </summary>
    public delegate DaldaTra.EventManagement.Event[] dlg_GetEventsByStatus(string status);
    
    /// <summary>
    /// Represents the method that will handle the GetEventsByTime.
    /// </summary>
    public delegate DaldaTra.EventManagement.Event[] dlg_GetEventsByTime(System.DateTime startTime, System.DateTime endTime);
    
    /// <summary>
    /// Represents the method that will handle the GetEventsListByTime.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventNodeTag[] dlg_GetEventsListByTime(System.DateTime startTime, System.DateTime endTime, string Keyword);
    
    /// <summary>
    /// Represents the method that will handle the GetNotes.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventNote[] dlg_GetNotes(System.Guid NoteUID);
    
    /// <summary>
    /// Represents the method that will handle the GetOngoingEventsList.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventNodeTag[] dlg_GetOngoingEventsList();
    
    /// <summary>
    /// Represents the method that will handle the GetOngoingStatuses.
    /// </summary>
    public delegate DaldaTra.EventManagement.EventVehicleNodeTag[] dlg_GetOngoingStatuses(string MemberID);
    
    /// <summary>
    /// Represents the method that will handle the GetReachStatus.
    /// </summary>
    public delegate DaldaTra.EventManagement.VehicleReachStatus[] dlg_GetReachStatus();
    
    /// <summary>
    /// Represents the method that will handle the RegisterEvent.
    /// </summary>
    public delegate string dlg_RegisterEvent(System.Nullable<System.Guid> RefEventUID, bool ismoving, System.Nullable<long> vehicleid, string Latitude, string Longitude, int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string createdby);
    
    /// <summary>
    /// Represents the method that will handle the RegisterNote.
    /// </summary>
    public delegate bool dlg_RegisterNote(System.Guid EventUID, string Note, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the RegisterVehicle.
    /// </summary>
    public delegate bool dlg_RegisterVehicle(System.Guid refEventUID, long vehicleId, bool eventAttened, string registeredBy);
    
    /// <summary>
    /// Represents the method that will handle the SaveEventSources.
    /// </summary>
    public delegate int dlg_SaveEventSources(DsEventSources ds);
    
    /// <summary>
    /// Represents the method that will handle the SaveEventTypes.
    /// </summary>
    public delegate int dlg_SaveEventTypes(DsEventTypes ds);
    
    /// <summary>
    /// Represents the method that will handle the ScanEventVehicles.
    /// </summary>
    public delegate DaldaTra.EventManagement.ScannedVehicle[] dlg_ScanEventVehicles(System.Guid EventUID, string MemberID, int topCount);
    
    /// <summary>
    /// Represents the method that will handle the ScanVehiclesByCoordinates.
    /// </summary>
    public delegate DaldaTra.EventManagement.ScannedVehicle[] dlg_ScanVehiclesByCoordinates(string MemberID, double Latitude, double Longitude, int topCount);
    
    /// <summary>
    /// Represents the method that will handle the SyncEventandTarget.
    /// </summary>
    public delegate int dlg_SyncEventandTarget();
    
    /// <summary>
    /// Represents the method that will handle the SyncEventwithVehicle.
    /// </summary>
    public delegate int dlg_SyncEventwithVehicle(double latitude, double longitude, long vehicleID);
    
    /// <summary>
    /// Represents the method that will handle the UpdateEvent.
    /// </summary>
    public delegate bool dlg_UpdateEvent(int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string Status, string ModifiedBy, System.Guid uid, string tStamp);
    
    /// <summary>
    /// Represents the method that will handle the UpdateEventSource.
    /// </summary>
    public delegate bool dlg_UpdateEventSource(string title, string description, string eventSourceID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the UpdateEventType.
    /// </summary>
    public delegate bool dlg_UpdateEventType(string title, string description, string eventTypeID, string TStamp);
    
    /// <summary>
    /// Represents the method that will handle the VehicleEnteredEventPoint.
    /// </summary>
    public delegate bool dlg_VehicleEnteredEventPoint(bool EventAttended, System.DateTime EnteringTime, System.Guid EventUID, long VehicleID, string ModifiedBy);
}

namespace BrariZa.GeoCities {
    
    
    /// <summary>
    /// Represents the method that will handle the AddGeoCity.
    /// </summary>
    public delegate bool dlg_AddGeoCity(string X, string Y, string CityName, string State, string Country, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteGeoCity.
    /// </summary>
    public delegate bool dlg_DeleteGeoCity(string country, string state, string city, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the FindNearestGeoCity.
    /// </summary>
    public delegate string[] dlg_FindNearestGeoCity(double px, double py);
    
    /// <summary>
    /// Represents the method that will handle the GetCities.
    /// </summary>
    public delegate DaldaTra.GeoCities.GeoCity[] dlg_GetCities();
    
    /// <summary>
    /// Represents the method that will handle the GetCitiesAsDS.
    /// </summary>
    public delegate DaldaTra.GeoCities.DsGeoCities.GeoCitiesDataTable dlg_GetCitiesAsDS();
    
    /// <summary>
    /// Represents the method that will handle the GetCountriesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetCountriesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoCities.
    /// </summary>
    public delegate DaldaTra.GeoCities.GeoCity[] dlg_GetGeoCities(string country, string state, string cityname);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoCity.
    /// </summary>
    public delegate DaldaTra.GeoCities.GeoCity dlg_GetGeoCity(string country, string state, string cityname);
    
    /// <summary>
    /// Represents the method that will handle the UpdateGeoCity.
    /// </summary>
    public delegate bool dlg_UpdateGeoCity(string X, string Y, string CityName, string State, string Country, string OCountry, string OState, string OCity, string ModifiedBy);
}

namespace BrariZa.GeoLocations {
    
    
    /// <summary>
    /// Represents the method that will handle the AddGeoLocation.
    /// </summary>
    public delegate bool dlg_AddGeoLocation(string X, string Y, string Name, string Address, string Area, string City, string District, string State, string Country, string ZipCode, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the DeleteGeoLocation.
    /// </summary>
    public delegate bool dlg_DeleteGeoLocation(string X, string Y, string TStamp, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the FindNearestLocation.
    /// </summary>
    public delegate string[] dlg_FindNearestLocation(double Px, double Py);
    
    /// <summary>
    /// Represents the method that will handle the FindNearestLocationInLocalStore.
    /// </summary>
    public delegate string[] dlg_FindNearestLocationInLocalStore(double px, double py, double nearestLocationRangeInDegrees);
    
    /// <summary>
    /// Represents the method that will handle the FindNearestLocationInSpecifiedRange.
    /// </summary>
    public delegate string[] dlg_FindNearestLocationInSpecifiedRange(double Px, double Py, double PxMinLimit, double PxMaxLimit, double PyMinLimit, double PyMaxLimit);
    
    /// <summary>
    /// Represents the method that will handle the FindNearestLocations.
    /// </summary>
    public delegate DaldaTra.GeoLocations.GeoLocation[] dlg_FindNearestLocations(long vehicleID, int locations);
    
    /// <summary>
    /// Represents the method that will handle the GetAllLocations.
    /// </summary>
    public delegate DaldaTra.GeoLocations.DsGeoLocations.LocationStoreDataTable dlg_GetAllLocations();
    
    /// <summary>
    /// Represents the method that will handle the GetCitiesByCountry.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetCitiesByCountry(string country, bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the GetCountriesList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetCountriesList(bool includeSelectItem);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoLocation.
    /// </summary>
    public delegate DaldaTra.GeoLocations.GeoLocation dlg_GetGeoLocation(string x, string y);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoLocations.
    /// </summary>
    public delegate DaldaTra.GeoLocations.GeoLocation[] dlg_GetGeoLocations(string Name, string City, string Country);
    
    /// <summary>
    /// Represents the method that will handle the UpdateGeoLocation.
    /// </summary>
    public delegate bool dlg_UpdateGeoLocation(string X, string Y, string Name, string Address, string Area, string City, string District, string State, string Country, string ZipCode, string ModifiedBy, string OX, string OY, string TStamp);
}

namespace BrariZa.GeoRoutes {
    
    
    /// <summary>
    /// Represents the method that will handle the AddGeoRoute.
    /// </summary>
    public delegate bool dlg_AddGeoRoute(string RouteID, string Name, string PLinePath, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the DelGeoRoute.
    /// </summary>
    public delegate bool dlg_DelGeoRoute(string RouteID, string TStamp, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoRouteByID.
    /// </summary>
    public delegate DaldaTra.GeoRoutes.GeoRoute dlg_GetGeoRouteByID(string zoneID);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoRouteList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetGeoRouteList(string firstItemKeyValue, string firstItemDisplayValue);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoRoutes.
    /// </summary>
    public delegate DaldaTra.GeoRoutes.GeoRoute[] dlg_GetGeoRoutes(string Name);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoRoutesByVehicleID.
    /// </summary>
    public delegate DaldaTra.GeoRoutes.GeoRoute[] dlg_GetGeoRoutesByVehicleID(long vehicleID);
    
    /// <summary>
    /// Represents the method that will handle the UpdateGeoRoute.
    /// </summary>
    public delegate bool dlg_UpdateGeoRoute(string Name, string PLinePath, string RouteID, string TStamp, string ModifiedBy);
}

namespace BrariZa.GeoZones {
    
    
    /// <summary>
    /// Represents the method that will handle the AddZone.
    /// </summary>
    public delegate bool dlg_AddZone(string ZoneID, string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string RegisteredBy);
    
    /// <summary>
    /// Represents the method that will handle the DelGeoZone.
    /// </summary>
    public delegate bool dlg_DelGeoZone(string ZoneID, string TStamp, string DeletedBy);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoZoneByID.
    /// </summary>
    public delegate DaldaTra.GeoZones.GeoZone dlg_GetGeoZoneByID(string zoneID);
    
    /// <summary>
    /// Represents the method that will handle the GetGeoZoneList.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetGeoZoneList(string firstItemKeyValue, string firstItemDisplayValue);
}

#pragma warning restore 1591
