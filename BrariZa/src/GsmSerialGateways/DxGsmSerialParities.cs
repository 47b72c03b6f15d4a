/*
 * Supplies a fixed list of serial parity choices for data binding; the DataObject attributes let
 * data-source designers find the select method, which builds a new array on each call.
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
  public class DxGsmSerialParities
  {
    [DataObjectMethod(DataObjectMethodType.Select)]
    public ClsListObject[] GetParitiesList()
    {
      List<ClsListObject> list = new List<ClsListObject>();
      // Entries keep this order, and each pairs a lowercase one-letter code with a readable label.
      list.Add(new ClsListObject("n", "None"));
      list.Add(new ClsListObject("e", "Even"));
      list.Add(new ClsListObject("m", "Mark"));
      list.Add(new ClsListObject("o", "Odd"));
      list.Add(new ClsListObject("s", "Space"));
      return list.ToArray();
    }
  }
}
