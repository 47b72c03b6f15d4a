namespace TalroTor
{
    /// <summary>
    /// Parameterless callback, queued to the window's thread with BeginInvoke.
    /// </summary>
    public delegate void dlg_ZeroParamDelegate();
}
