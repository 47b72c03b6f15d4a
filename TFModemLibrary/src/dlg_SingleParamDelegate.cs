namespace TFModemLibrary
{
    /// <summary>
    /// Handler of ModemServer.EvtMessage and EvtError; the parameter is the text to report.
    /// </summary>
    public delegate void dlg_SingleParamDelegate(object param);
}
