namespace TFCommonLibrary.Delegates
{
    /// <summary>
    /// Callback with no argument (the name is spelt as every caller spells it).
    /// </summary>
    public delegate void dlg_ZeroParamDelgate();

    /// <summary>
    /// Single-argument callback; the argument is typed object, so any value fits.
    /// </summary>
    public delegate void dlg_SingleParamDelegate(object param);

    public delegate void dlg_SingleBoolParamDelegate(bool param);
}
