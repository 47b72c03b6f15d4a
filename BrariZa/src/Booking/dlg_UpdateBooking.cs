/*
 * Declares a bool-returning delegate whose parameters carry a booking's fields one by one,
 * followed by Uid, TStamp and UserID. The first 34 parameters match the add signature in name,
 * type and order. The parameter counts differ (37 against 35), so a method bound to one cannot be
 * bound to the other. A caller moving between them must insert Uid and TStamp before UserID.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.Booking
{
    /// <summary>
    /// Confirmed, Cancelled and Complete are three separate bools, so the signature does not stop a
    /// caller passing any combination, such as Cancelled and Complete both true. Invoking a null
    /// delegate variable throws NullReferenceException. With several combined methods, only the
    /// last result is returned.
    /// </summary>
    public delegate bool dlg_UpdateBooking(System.DateTime BookingTime,
                                        long VehicleID,
                                        string GroupID,
                                        string GroupTitle,
                                        string RegNo,
                                        double Latitude,
                                        string NS,
                                        double Longitude,
                                        string EW,
                                        string Location,
                                        string Status,
                                        double Speed,
                                        double Odometer,
                                        double Cost,
                                        string PassengerName,
                                        string PassengerID,
                                        string PassengerCell,
                                        string FromStation,
                                        string ToStation,
                                        bool ReturnBooking,
                                        double Distance,
                                        int Stay,
                                        string Driver,
                                        string DriverCell,
                                        double JournyStartOdometer,
                                        double JournyEndOdometer,
                                        string Comment,
                                        bool Confirmed,
                                        bool Cancelled,
                                        bool Complete,
                                        DateTime? CompleteTime,
                                        double? CompleteLatitude,
                                        double? CompleteLongitude,
                                        string CompleteLocation,
                                        Guid Uid, string TStamp, string UserID
                                        );
}
