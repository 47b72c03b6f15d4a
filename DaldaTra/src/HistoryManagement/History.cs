/*
 * Declares the fuel-history WCF contract as a synchronous interface and an asynchronous Begin/End
 * twin that share the name IFuelHistory. Entries are added from a full field list, then changed,
 * deleted or cancelled by Guid UID plus a string TStamp. They are read back by list or by a single
 * get.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace DaldaTra.HistoryManagement
{
	[ServiceContract]
	public interface IFuelHistory
	{
		/// <summary>
		/// Position, speed, odometer, fuel and cost are float, about seven significant digits,
		/// while the list filter fuelFill is a double.
		/// </summary>
		[OperationContract]
		bool AddFuelHistory(DateTime FuelTime, long VehicleID, DateTime HistoryTime, DateTime GPSTime, string GroupID, string GroupTitle, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Odometer, float Fuel, float CostPerLiter, string Driver, string Comment, bool Cancelled, string UserID);

		/// <summary>
		/// Takes the same fields as AddFuelHistory, with the entry's UID and TStamp inserted before
		/// UserID.
		/// </summary>
		[OperationContract]
		bool UpdateFuelHistory(DateTime FuelTime, long VehicleID, DateTime HistoryTime, DateTime GPSTime, string GroupID, string GroupTitle, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Odometer, float Fuel, float CostPerLiter, string Driver, string Comment, bool Cancelled, Guid UID, string TStamp, string UserID);

		[OperationContract]
		bool DeleteFuelHistory(Guid UID, string TStamp, string UserID);

		[OperationContract]
		bool CancelFuelHistory(Guid UID, string TStamp, string CancelledBy);

		/// <summary>
		/// The filter is named Group, not GroupID as in the booking list; optional filters default
		/// to null on the caller's side.
		/// </summary>
		[OperationContract]
		FuelHistory[] ListFuelHistory(DateTime StartTime, DateTime EndTime, long? VehicleID = null, string Group = null, double? fuelFill = null);

		[OperationContract]
		FuelHistory GetFuelHistory(Guid UID);
	}
	/// <summary>
	/// The matching Name lets both interfaces describe one contract. WCF pairs each Begin method
	/// here with its End method, which returns the result or the failure when it is called.
	/// </summary>
	[ServiceContract(Name = "IFuelHistory")]
	public interface IFuelHistoryAsync : ICommunicationObject
	{
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginAddFuelHistory(DateTime FuelTime, long VehicleID, DateTime HistoryTime, DateTime GPSTime, string GroupID, string GroupTitle, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Odometer, float Fuel, float CostPerLiter, string Driver, string Comment, bool Cancelled, string UserID, AsyncCallback cb, object state);

		bool EndAddFuelHistory(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginUpdateFuelHistory(DateTime FuelTime, long VehicleID, DateTime HistoryTime, DateTime GPSTime, string GroupID, string GroupTitle, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Odometer, float Fuel, float CostPerLiter, string Driver, string Comment, bool Cancelled, Guid UID, string TStamp, string UserID, AsyncCallback cb, object state);

		bool EndUpdateFuelHistory(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginDeleteFuelHistory(Guid UID, string TStamp, string UserID, AsyncCallback cb, object state);

		bool EndDeleteFuelHistory(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginCancelFuelHistory(Guid UID, string TStamp, string CancelledBy, AsyncCallback cb, object state);

		bool EndCancelFuelHistory(IAsyncResult iResult);

		/// <summary>
		/// cb and state default to null because they follow optional parameters; without a
		/// callback, completion has to be awaited through the returned IAsyncResult.
		/// </summary>
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginListFuelHistory(DateTime StartTime, DateTime EndTime, long? VehicleID = null, string Group = null, double? fuelFill = null, AsyncCallback cb = null, object state = null);

		FuelHistory[] EndListFuelHistory(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginGetFuelHistory(Guid UID, AsyncCallback cb, object state);

		FuelHistory EndGetFuelHistory(IAsyncResult iResult);
	}
}
