/*
 * Defines the booking service's WCF contract twice: IBooking with synchronous operations, and
 * IBookingAsync with the same operations as Begin/End pairs under the same contract name, so a
 * client can call the one service either way. A booking is added from a full field list. Update,
 * delete, cancel, complete and confirm then name it by its Guid UID plus a string TStamp, and list
 * and get read bookings back.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace DaldaTra.Booking
{
	/// <summary>
	/// WCF uses parameter names and order to shape each message, so a change here needs the
	/// matching change in IBookingAsync and on the service side.
	/// </summary>
	[ServiceContract]
	public interface IBooking
	{
		/// <summary>
		/// The completion fields are nullable, so a booking can be added before it is complete; no
		/// UID or TStamp is sent when adding.
		/// </summary>
		[OperationContract]
		bool AddBooking(DateTime BookingTime, long VehicleID, string GroupID, string GroupTitle, string RegNo, double Latitude, string NS, double Longitude, string EW, string Location, string Status, double Speed, double Odometer, double Cost, string PassengerName, string PassengerID, string PassengerCell, string FromStation, string ToStation, bool ReturnBooking, double Distance, int Stay, string Driver, string DriverCell, double JournyStartOdometer, double JournyEndOdometer, string Comment, bool Confirmed, bool Cancelled, bool Complete, DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, string UserID);

		/// <summary>
		/// Takes the same fields as AddBooking, with the booking's UID and TStamp inserted just
		/// before UserID.
		/// </summary>
		[OperationContract]
		bool UpdateBooking(DateTime BookingTime, long VehicleID, string GroupID, string GroupTitle, string RegNo, double Latitude, string NS, double Longitude, string EW, string Location, string Status, double Speed, double Odometer, double Cost, string PassengerName, string PassengerID, string PassengerCell, string FromStation, string ToStation, bool ReturnBooking, double Distance, int Stay, string Driver, string DriverCell, double JournyStartOdometer, double JournyEndOdometer, string Comment, bool Confirmed, bool Cancelled, bool Complete, DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, Guid UID, string TStamp, string UserID);

		[OperationContract]
		bool DeleteBooking(Guid UID, string TStamp, string UserID);

		[OperationContract]
		bool CancelBooking(Guid UID, string TStamp, string CancelledBy);

		/// <summary>
		/// Only the completion data and an optional odometer reading travel with this call.
		/// </summary>
		[OperationContract]
		bool CompleteBooking(DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, double? Odometer, Guid UID, string TStamp, string UserID);

		[OperationContract]
		bool ConfirmBooking(double? Odometer, Guid UID, string TStamp, string UserID);

		/// <summary>
		/// The filter defaults are applied by the compiler where the call is written, so omitted
		/// filters are sent as null.
		/// </summary>
		[OperationContract]
		Booking[] ListBooking(DateTime StartTime, DateTime EndTime, long? VehicleID = null, string GroupID = null, double? bookingDistance = null);

		[OperationContract]
		Booking GetBooking(Guid UID);
	}
	/// <summary>
	/// The matching Name ties this interface to the IBooking contract. Inheriting
	/// ICommunicationObject lets a channel typed as this interface be opened, closed or aborted.
	/// </summary>
	[ServiceContract(Name = "IBooking")]
	public interface IBookingAsync : ICommunicationObject
	{
		/// <summary>
		/// With AsyncPattern set, WCF pairs each Begin method with the End method of the same
		/// operation. The End method carries no OperationContract and returns the result or
		/// rethrows the failure.
		/// </summary>
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginAddBooking(DateTime BookingTime, long VehicleID, string GroupID, string GroupTitle, string RegNo, double Latitude, string NS, double Longitude, string EW, string Location, string Status, double Speed, double Odometer, double Cost, string PassengerName, string PassengerID, string PassengerCell, string FromStation, string ToStation, bool ReturnBooking, double Distance, int Stay, string Driver, string DriverCell, double JournyStartOdometer, double JournyEndOdometer, string Comment, bool Confirmed, bool Cancelled, bool Complete, DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, string UserID, AsyncCallback cb, object state);

		bool EndAddBooking(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginUpdateBooking(DateTime BookingTime, long VehicleID, string GroupID, string GroupTitle, string RegNo, double Latitude, string NS, double Longitude, string EW, string Location, string Status, double Speed, double Odometer, double Cost, string PassengerName, string PassengerID, string PassengerCell, string FromStation, string ToStation, bool ReturnBooking, double Distance, int Stay, string Driver, string DriverCell, double JournyStartOdometer, double JournyEndOdometer, string Comment, bool Confirmed, bool Cancelled, bool Complete, DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, Guid UID, string TStamp, string UserID, AsyncCallback cb, object state);

		bool EndUpdateBooking(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginDeleteBooking(Guid UID, string TStamp, string UserID, AsyncCallback cb, object state);

		bool EndDeleteBooking(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginCancelBooking(Guid UID, string TStamp, string CancelledBy, AsyncCallback cb, object state);

		bool EndCancelBooking(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginCompleteBooking(DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, double? Odometer, Guid UID, string TStamp, string UserID, AsyncCallback cb, object state);

		bool EndCompleteBooking(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginConfirmBooking(double? Odometer, Guid UID, string TStamp, string UserID, AsyncCallback cb, object state);

		bool EndConfirmBooking(IAsyncResult iResult);

		/// <summary>
		/// cb and state default to null because they follow optional parameters; with no callback,
		/// wait on the returned IAsyncResult before calling EndListBooking.
		/// </summary>
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginListBooking(DateTime StartTime, DateTime EndTime, long? VehicleID = null, string GroupID = null, double? bookingDistance = null, AsyncCallback cb = null, object state = null);

		Booking[] EndListBooking(IAsyncResult iResult);

		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginGetBooking(Guid UID, AsyncCallback cb, object state);

		Booking EndGetBooking(IAsyncResult iResult);
	}
}
