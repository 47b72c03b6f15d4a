/*
 * Carries one vehicle alarm record as a data-contract object: the constructor fills every field by
 * position, each property reads or writes one field, and the Local-prefixed properties hand back
 * the stored times as they are. Serialization reads and writes the private DataMember fields
 * directly, not the properties.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.AlarmsManagement
{
 /// <summary>
 /// DataContractSerializer does not run the constructor when deserializing, so members missing from
 /// incoming data keep their defaults: null for nullable members, DateTime.MinValue for the alarm
 /// time.
 /// </summary>
 [DataContract]
 public class Alarm
 {
  #region Fields

  /// <summary>
  /// No DataMember here sets a Name, so each field name is its serialized element name; renaming a
  /// field changes the contract.
  /// </summary>
  [DataMember] private string _alarmUID;
    /// <summary>
    /// The only non-nullable time, so it always holds a value.
    /// </summary>
    [DataMember] private DateTime _alarmTime;
    [DataMember] private DateTime? _gpsTime;
    [DataMember] private double? _latitude;
    [DataMember] private double? _longitude;
    [DataMember] private int? _alarmType;
    [DataMember] private string _alarmDetail;
    [DataMember] private string _refNMEA;
    [DataMember] private long? _vehicleID;
    [DataMember] private string _regNo;
    [DataMember] private string _groupID;
    [DataMember] private DateTime? _pickingTime;
    [DataMember] private string _pickedBy;
    [DataMember] private DateTime? _processedOn;
    [DataMember] private string _processedBy;
    [DataMember] private string _logUID;
    [DataMember] private string _tStamp;
  #endregion

  #region Properties

  public string AlarmUID
  {
   get => _alarmUID;
   set => _alarmUID = value;
  }

  public DateTime AlarmTime
  {
   get => _alarmTime;
   set => _alarmTime = value;
  }

  /// <summary>
  /// No time-zone conversion: the value and its DateTime.Kind come back exactly as stored.
  /// </summary>
  public DateTime LocalAlarmTime =>
      _alarmTime;

  public DateTime? GPSTime
  {
   get => _gpsTime;
   set => _gpsTime = value;
  }

  /// <summary>
  /// Returns GPSTime unchanged, as LocalAlarmTime returns AlarmTime.
  /// </summary>
  public
    DateTime? LocalGPSTime
      =>
        _gpsTime;

  public double? Latitude
  {
   get => _latitude;
   set => _latitude = value;
  }

  public double? Longitude
  {
   get => _longitude;
   set => _longitude = value;
  }

  public int? AlarmType
  {
   get => _alarmType;
   set => _alarmType = value;
  }

  public string AlarmDetail
  {
   get => _alarmDetail;
   set => _alarmDetail = value;
  }

  public string RefNMEA
  {
   get => _refNMEA;
   set => _refNMEA = value;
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

  public string GroupID
  {
   get => _groupID;
   set => _groupID = value;
  }

  public DateTime? PickingTime
  {
   get => _pickingTime;
   set => _pickingTime = value;
  }

  /// <summary>
  /// Same pass-through as LocalAlarmTime, null when no picking time is stored.
  /// </summary>
  public DateTime? LocalPickingTime => _pickingTime;

  public string PickedBy
  {
   get => _pickedBy;
   set => _pickedBy = value;
  }

  public DateTime? ProcessedOn
  {
   get => _processedOn;
   set => _processedOn = value;
  }

  /// <summary>
  /// Same pass-through, null when no processing time is stored.
  /// </summary>
  public DateTime? LocalProcessedOn => _processedOn;

  public string ProcessedBy
  {
   get => _processedBy;
   set => _processedBy = value;
  }

  public string LogUID
  {
   get => _logUID;
   set => _logUID = value;
  }

  public string TStamp
  {
   get => _tStamp;
   set => _tStamp = value;
  }
  #endregion

  #region Constructor

  /// <summary>
  /// Arguments map to fields strictly by position, and many neighbours share a type, such as the
  /// strings and nullable times, so swapping two compiles silently; nothing is checked.
  /// </summary>
  public Alarm(string uid, DateTime alarmtime, DateTime? gpstime, double? latitude, double? longitude, int? alarmtype, string alarmdetail, string refnmea, long? vehicleid, string regno, string groupid, DateTime? pickingtime, string pickedby, DateTime? processedon, string processedby, string loguid, string tstamp)
  {
   _alarmUID = uid;
   _alarmTime = alarmtime;
   _gpsTime = gpstime;
   _latitude = latitude;
   _longitude = longitude;
   _alarmType = alarmtype;
   _alarmDetail = alarmdetail;
   _refNMEA = refnmea;
   _vehicleID = vehicleid;
   _regNo = regno;
   _groupID = groupid;
   _pickingTime = pickingtime;
   _pickedBy = pickedby;
   _processedOn = processedon;
   _processedBy = processedby;
   _logUID = loguid;
   _tStamp = tstamp;
  }
  #endregion
 }
}
