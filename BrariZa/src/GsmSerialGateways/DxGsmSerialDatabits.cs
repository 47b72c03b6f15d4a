/*
 * Supplies the serial data-bit counts 4 through 8 as a new array for data binding. Each entry uses
 * the same digit string as both its value and its label.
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
    /// Summary description for DxGsmSerialDatabits
    /// </summary>
    [DataObject]
    public class DxGsmSerialDatabits
    {
        /// <summary>
        /// Method impleented to handle select method
        /// </summary>
        /// <returns>Array of ClsListObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public ClsListObject[] GetDatabitsList()
        {
            var lItemsList = new List<ClsListObject>();

            // Five entries in ascending order, so no count outside 4 to 8 is offered as a choice.
            lItemsList.Add(new ClsListObject("4", "4"));
            lItemsList.Add(new ClsListObject("5", "5"));
            lItemsList.Add(new ClsListObject("6", "6"));
            lItemsList.Add(new ClsListObject("7", "7"));
            lItemsList.Add(new ClsListObject("8", "8"));

            return lItemsList.ToArray();
        }
    }
}
