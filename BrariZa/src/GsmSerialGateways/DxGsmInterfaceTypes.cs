/*
 * Supplies a fixed, ordered list of GSM gateway interface types for data binding, building a new
 * array on every call so no state is shared. The DataObject attributes let designers such as
 * ObjectDataSource find the class and its select method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DaldaTra;

namespace BrariZa.GsmSerialGateways
{
    /// <summary>
    /// Summary description for DXGsmInterfaceType
    /// </summary>
    [DataObject]
    public class DxGsmInterfaceTypes
    {
        /// <summary>
        /// Method implielemnted to handle Select method of DxGsmInterfaceTypes
        /// </summary>
        /// <returns>Array of ClsListObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public ClsListObject[] GetGsmInterfaceTypesList()
        {
            var lItemsList = new List<ClsListObject>();

            // Added first so the prompt entry sits at index 0, ahead of the six selectable
            // interface types.
            lItemsList.Add(new ClsListObject("NA", "Select Interface Type"));
            lItemsList.Add(new ClsListObject("localcommands", "Local Vehicle Interface"));
            lItemsList.Add(new ClsListObject("localsms", "Local Customer Interface"));
            lItemsList.Add(new ClsListObject("remotecommands", "Remote Vehicle Interface"));
            lItemsList.Add(new ClsListObject("remotesms", "Remote Customer Interface"));
            // The last two entries are HTTP-based variants of the vehicle and customer interfaces.
            lItemsList.Add(new ClsListObject("telenorcommands", "Telenor Http Vehicle Interface"));
            lItemsList.Add(new ClsListObject("telenorsms", "Telenor Http Customer Interface"));

            // ToArray copies the entries into a fresh array, so each caller gets its own copy.
            return lItemsList.ToArray();
        }
    }
}
