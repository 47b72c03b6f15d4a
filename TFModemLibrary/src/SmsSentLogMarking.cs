using System;
using System.Data;
using System.Data.Common;
using BrariZa;
using BrariZa.SmsLogs;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace TFModemLibrary
{
    /// <summary>
    /// Marking of a sent SMS (dlg_MarkSentSMS), which BrariZa's DxSmsSentLog lacks: sets status,
    /// session id, message id and gateway of one SMS, while it is unchanged since it was read.
    /// A MarkSentSMS of DxSmsSentLog itself takes precedence over this one.
    /// </summary>
    public static class SmsSentLogMarking
    {
        public static bool MarkSentSMS(this DxSmsSentLog smsSentLog, string status, string sessionid, string messageid, string gateway, string markedBy, string uid, string TStamp)
        {
            Database db = DxUtil.GetCoreDatabase();
            DbCommand cmd = db.GetSqlStringCommand("UPDATE SmsSentLog SET Status = @Status, SessionID = @SessionID, MessageID = @MessageID, Gateway = @Gateway "
                + "WHERE UID = @UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;");
            db.AddInParameter(cmd, "@Status", DbType.String, status);
            db.AddInParameter(cmd, "@SessionID", DbType.String, (object)sessionid ?? DBNull.Value);
            db.AddInParameter(cmd, "@MessageID", DbType.String, (object)messageid ?? DBNull.Value);
            db.AddInParameter(cmd, "@Gateway", DbType.String, gateway);
            db.AddInParameter(cmd, "@UID", DbType.Guid, new Guid(uid));
            db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
            try
            {
                return db.ExecuteNonQuery(cmd) == 1;
            }
            finally
            {
                if (cmd.Connection != null)
                    cmd.Connection.Close();
            }
        }
    }
}
