namespace BrariZa.CommandLogs
{
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetAllRecievedRepliesFromVehicle(long vehicleID);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetAllRecievedRepliesFromVehicleByPage(long vehicleID, int pagenum, int pagesize);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetAllSentCommandsToVehicle(long vehicleID);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetAllSentCommandsToVehicleByPage(long vehicleID, int pagenum, int pagesize);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetRecievedReplies(System.DateTime startTime, System.DateTime endTime, string memberID);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetRecievedRepliesByPage(System.DateTime startTime, System.DateTime endTime, string memberID, int pagenum, int pagesize);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetRecievedRepliesFromVehicle(long vehicleID, System.DateTime startTime, System.DateTime endTime);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetRecievedRepliesFromVehicleByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetSentCommands(System.DateTime startTime, System.DateTime endTime, string memberID);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetSentCommandsByPage(System.DateTime startTime, System.DateTime endTime, string memberID, int pagenum, int pagesize);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetSentCommandsToVehicle(long vehicleID, System.DateTime startTime, System.DateTime endTime);
    public delegate DaldaTra.CommandLogs.Command[] dlg_GetSentCommandsToVehicleByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
}
