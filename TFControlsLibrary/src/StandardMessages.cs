/*
 * Provides a shared set of user-facing status, confirmation and error texts as static string
 * fields, read without creating an instance. Several entries are composite format templates with a
 * {0} placeholder for string.Format. Many failures come in a long form that points to the log file
 * and a short form without that pointer. The fields are public and not readonly, so any code can
 * replace a text at runtime and every later reader sees the change.
 */
namespace TFControlsLibrary.Util
{
    public class StandardMessages
    {
        /// <summary>
        /// The constructor does nothing; every member is static, so an instance carries no state of
        /// its own.
        /// </summary>
        public StandardMessages()
		{ }

        //Standard Messages
        public static string TryLoadingRecords = "Loading {0} ...";
        /// <summary>
        /// Fills {0} like the loading template, e.g. string.Format(SucLoadingRecords, "Orders")
        /// yields "Orders loaded successfully."
        /// </summary>
        public static string SucLoadingRecords = "{0} loaded successfully.";
        /// <summary>
        /// {0} takes the record count, e.g. 25 gives "Total Records = 25".
        /// </summary>
        public static string TotalRecords = "Total Records = {0}";
        /// <summary>
        /// Long form that points the user to the log file; the ShortMsg field below has the same
        /// {0} slot without that pointer.
        /// </summary>
        public static string FaildLoadingRecords = "Failed to load {0}, check log file for more details.";
        public static string FaildLoadingRecordsShortMsg = "Failed to load {0}.";
        public static string CannotSaveInvalidEnteries = "Can not save invalid entries, remove errors to save records.";
        public static string AreYouSureToSaveChanges = "Are you sure to save changes?";
        public static string Saving = "Saving ...";
        public static string SavedSuccessfully = "Saved Successfully.";
		public static string UnableToSave = "Unable to save.";
		public static string UnableToDelete = "Unable to delete.";
		public static string UnableToPerform = "Unable to perform requested operation.";
        public static string NoChangesDetectedToSave = "No changes were detected to perform save operation.";
        public static string FailedToSave = "Failed to save, check log file for more details.";
        public static string FailedToSaveShortMsg = "Failed to save.";
        public static string EnterValidData = "Enter valid data, it can not be empty or null.";
        public static string FailedToValidate = "Failed to validate, check log file for more details.";
        public static string FailedToValidateShortMsg = "Failed to validate.";
        public static string SaveDataBeforeFinding = "Please save your data before finding.";
        public static string NoMatchFound = "No match found.";
        public static string AnErrorOccuredWhileSearching = "An error has occured while searching form, check log file for more details.";
        public static string AnErrorOccuredWhileSearchingShortMsg = "An error has occured while searching form.";
        public static string AreYouSureToQuite = "Are you sure to exit? Some changes may not be saved.";
        public static string ErrorOccuredWhileClosing = "An error has occured while closing form.";
        /// <summary>
        /// Format template: {0} takes the name of the filter the user must pick, giving e.g.
        /// "Select Branch to continue ...".
        /// </summary>
        public static string SelectFilterToContinue = "Select {0} to continue ...";
        public static string FailedLoading = "Failed to load.";
        public static string ErrorOccured = "An error has occured while performing requested operation.";
        public static string RequestSuccess = "Requested operation has completed successfully.";
        public static string UnsavedClose = "Warning! you may lose unsaved information, are you sure to close this form?";
        public static string UnsavedReset = "Warning! you may lose unsaved information, are you sure to reset this form?";
        public static string PrimaryKeyVoilation = "Failed to save, make sure the record with same ID doesn't exist already.";
        public static string TryDeleteing = "Deleting ...";
        public static string SucDeleted = "Deleted successfully.";
        public static string AreYouSureToDeleted = "Are you sure to delete selected record?";
        public static string SelectToDeleted = "Select a record to delete.";
        public static string SelectToEdit = "Select a record to edit.";
        public static string AreyouSureToPerform = "Are you sure to perform this action?";
        public static string YouAreNotAuthorized = "You are not authorized to perform this operation.";
    }
}
