namespace TFControlsLibrary.Classes
{
    /// <summary>
    /// The settings a main window hands to its forms (dlg_Settings in TFAdmin); no form reads any
    /// member of it.
    /// </summary>
    public class Settings
    {
    }
}
