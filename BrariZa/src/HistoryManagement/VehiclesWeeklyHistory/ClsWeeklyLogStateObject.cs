
/*
 * Holds a dlg_LogWeeklyHistory delegate and a reference string together as public fields.
 */
namespace BrariZa.HistoryManagement.VehiclesWeeklyHistory
{
    public class ClsWeeklyLogStateObject
    {
        public dlg_LogWeeklyHistory dlg;
        public string refNmea;
    }
}
