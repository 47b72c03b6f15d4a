namespace TFServiceClient
{
    public static class Util
    {
        /// <summary>
        /// Caption of the application's message boxes.
        /// </summary>
        public static string AppDialogCaption = "DrateRel Enterprise Server";
    }
}
