/*
 * Supplies a fixed list of serial stop-bit choices for data binding; the DataObject attributes
 * expose the select method, which builds a new array on each call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.ComponentModel;
using System.ServiceModel;
using DaldaTra;

namespace BrariZa.GsmSerialGateways
{
  [DataObject]
  public class DxGsmSerialStopbits
  {
    [DataObjectMethod(DataObjectMethodType.Select)]
    public ClsListObject[] GetStopbitsList()
    {
      List<ClsListObject> list = new List<ClsListObject>();
      // Only this entry uses a letter code, so callers cannot parse every code as a number.
      list.Add(new ClsListObject("n", "None"));
      list.Add(new ClsListObject("1", "1"));
      list.Add(new ClsListObject("1.5", "1.5"));
      list.Add(new ClsListObject("2", "2"));
      return list.ToArray();
    }
  }
}
