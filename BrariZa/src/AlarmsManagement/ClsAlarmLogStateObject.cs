/*
 * Holds a dlg_LogAlarm delegate and a refNmea string together.
 */
using DaldaTra.AlarmsManagement;

namespace BrariZa.AlarmsManagement
{
    public class ClsAlarmLogStateObject
    {
        /// <summary>
        /// Both public fields stay null until a caller sets them.
        /// </summary>
        public dlg_LogAlarm dlg;
        public string refNmea;
    }
}
