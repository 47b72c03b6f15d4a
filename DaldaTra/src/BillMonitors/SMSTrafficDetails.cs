/*
 * Holds one SMS traffic record as a data-contract object: the constructor sets all seven fields,
 * each property reads and writes one field, and serialization uses the private DataMember fields
 * directly.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.BillMonitors
{
 [DataContract]
 public class SMSTrafficDetails
 {
  #region Fields
  /// <summary>
  /// Nullable, so a record may carry no time; the field name is the serialized name, as for every
  /// member here.
  /// </summary>
  [DataMember] private DateTime? _smsTime;
  [DataMember] private string _cellNo;
  [DataMember] private long? _vehicleID;
  [DataMember] private string _regNo;
  [DataMember] private string _sms;
  [DataMember] private string _uid;
  [DataMember] private string _tStamp;
  #endregion

  #region Properties

  public DateTime? SmsTime
  {
   get => _smsTime;
   set => _smsTime = value;
  }

  public string CellNo
  {
   get => _cellNo;
   set => _cellNo = value;
  }

  public long? VehicleID
  {
   get => _vehicleID;
   set => _vehicleID = value;
  }

  public string RegNo
  {
   get => _regNo;
   set => _regNo = value;
  }

  public string SMS
  {
   get => _sms;
   set => _sms = value;
  }

  public string UID
  {
   get => _uid;
   set => _uid = value;
  }

  public string TStamp
  {
   get => _tStamp;
   set => _tStamp = value;
  }
  #endregion

  #region Constructor

  /// <summary>
  /// Values are stored by position without checks, and four of the parameters are adjacent strings
  /// that can be swapped unnoticed.
  /// </summary>
  public SMSTrafficDetails(DateTime? smsTime, string cellNo, long? vehicleID, string regNo, string sms, string uid, string tstamp)
  {
   _smsTime = smsTime;
   _cellNo = cellNo;
   _vehicleID = vehicleID;
   _regNo = regNo;
   _sms = sms;
   _uid = uid;
   _tStamp = tstamp;
  }
  #endregion
 }
}
