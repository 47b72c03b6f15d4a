/*
 * Holds shared static settings, a message box caption and an application server address and port,
 * all assignable at runtime.
 */
using System.Windows.Forms;


namespace TFControlsLibrary.Util
{
    public class Util
    {
        public Util()
        {
        }
        public static string DefaultMsgBoxCaption = "DrateRel Enterprise Manager";
        public static string AppServerIP = string.Empty;
        public static int AppServerPort = -1;
    }
}
