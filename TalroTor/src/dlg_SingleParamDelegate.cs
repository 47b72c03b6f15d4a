namespace TalroTor
{
    /// <summary>
    /// Single-argument callback, queued to the window's thread with BeginInvoke.
    /// </summary>
    public delegate void dlg_SingleParamDelegate(object param);
}
