namespace BrariZa.HistoryManagement
{
	/// <summary>
	/// Instantiate an object of this class and store element(s) required for making 
	/// a logHistory() call through a thread.
	/// </summary>
	public class ClsGPSHistoryStateObject
	{
		/// <summary>
		/// The delegate and refNmea travel together as state for an asynchronous history call.
		/// </summary>
		public dlg_LogGPSHistory dlg;
		public string refNmea;

		/// <summary>
		/// Class constructor
		/// </summary>
		public ClsGPSHistoryStateObject()
		{
		}
	} // End Class
} // End Namespace
