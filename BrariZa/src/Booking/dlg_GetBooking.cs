using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.Booking
{
    /// <summary>
    /// Signature for fetching a single booking by its Uid; the result type comes from
    /// DaldaTra.
    /// </summary>
    public delegate DaldaTra.Booking.Booking dlg_GetBooking(Guid Uid);
}
