using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;


namespace BrariZa.Stores
{
	/// <summary>
	/// Data access Database Library functions for class: VoiceLinksObject
	/// </summary>
	internal class DxVoiceLinks
	{
		/// <summary>
		/// Empty placeholder; the class has no data access members yet.
		/// </summary>
		public DxVoiceLinks()
		{
		}
	} // End Class
} // End Namespace
