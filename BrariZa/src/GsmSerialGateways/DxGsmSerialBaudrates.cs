/*
 * Supplies serial baud rates for data binding as a fixed array that is rebuilt on each call, so
 * callers can change their copy freely. Each entry passes the same string as both arguments, so
 * the code and its label always match.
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
    /// Summary description for DxGsmSerialBaudrates
    /// </summary>
    [DataObject]
    public class DxGsmSerialBaudrates
    {
        /// <summary>
        /// Method impleented to handle select method
        /// </summary>
        /// <returns>Array of ClsListObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public ClsListObject[] GetBaudratesList()
        {
            // Twenty entries go in ascending order from 75 to 921600, and the returned array keeps
            // that order.
            var lItemsList = new List<ClsListObject>();

            // Rates are stored as text, so a consumer opening a port must parse them; the largest
            // value, 921600, still fits in an int.
            lItemsList.Add(new ClsListObject("75", "75"));
            lItemsList.Add(new ClsListObject("110", "110"));
            lItemsList.Add(new ClsListObject("134", "134"));
            lItemsList.Add(new ClsListObject("150", "150"));
            lItemsList.Add(new ClsListObject("300", "300"));
            lItemsList.Add(new ClsListObject("600", "600"));
            lItemsList.Add(new ClsListObject("1200", "1200"));
            lItemsList.Add(new ClsListObject("1800", "1800"));
            lItemsList.Add(new ClsListObject("2400", "2400"));
            lItemsList.Add(new ClsListObject("4800", "4800"));
            lItemsList.Add(new ClsListObject("7200", "7200"));
            lItemsList.Add(new ClsListObject("9600", "9600"));
            lItemsList.Add(new ClsListObject("14400", "14400"));
            lItemsList.Add(new ClsListObject("19200", "19200"));
            lItemsList.Add(new ClsListObject("38400", "38400"));
            lItemsList.Add(new ClsListObject("57600", "57600"));
            lItemsList.Add(new ClsListObject("115200", "115200"));
            lItemsList.Add(new ClsListObject("230400", "230400"));
            lItemsList.Add(new ClsListObject("460800", "460800"));
            lItemsList.Add(new ClsListObject("921600", "921600"));

            // ToArray copies the list into a new array, and nothing here keeps a reference to it
            // after return.
            return lItemsList.ToArray();
        }
    }
}
