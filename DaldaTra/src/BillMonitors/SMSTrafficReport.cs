/*
 * Pairs a cell number, vehicle and registration with an SMS count as a data-contract object,
 * serialized from its private DataMember fields.
 */
using System.Runtime.Serialization;

namespace DaldaTra.BillMonitors
{
 [DataContract]
 public class SMSTrafficReport
 {
  #region Fields
  [DataMember] private string _cellNo;
    [DataMember] private long? _vehicleID;
    [DataMember] private string _regNo;
    /// <summary>
    /// The count is a non-nullable long, so it reads 0 when deserialized data omits it.
    /// </summary>
    [DataMember] private long _smsCount;
  #endregion

  #region Properties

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

  public long SMSCount
  {
   get => _smsCount;
   set => _smsCount = value;
  }

  #endregion

  #region Constructor

  public SMSTrafficReport(string cellNo, long? vehicleID, string regNo, long smscount)
  {
   _cellNo = cellNo;
   _vehicleID = vehicleID;
   _regNo = regNo;
   _smsCount = smscount;
  }
  #endregion

 }
}
