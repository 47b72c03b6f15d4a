/*
 * Declares a bool-returning delegate whose parameters carry a booking's fields one by one, ending
 * with UserID. Callers invoke it like a method, so arguments must follow the declared order. Many
 * neighbouring parameters share a type, such as the strings from PassengerName to ToStation, so a
 * swapped argument still compiles. The update signature repeats this list and differs only at the
 * tail.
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
    /// Only CompleteTime, CompleteLatitude and CompleteLongitude are nullable value types, so null
    /// can be passed for them, while Latitude, Longitude, Speed, Odometer and the rest need a
    /// value. If several methods are combined into one delegate instance, invoking it runs each in
    /// turn and returns only the last one's bool.
    /// </summary>
    public delegate bool dlg_AddBooking(System.DateTime BookingTime,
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
                                        string UserID
                                        );
}
