namespace TFAdmin.Forms
{
    /// <summary>
    /// Delegate for logout event
    /// </summary>
    public delegate void dlg_LoggedOut();
}
