using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.Stores
{
	/// <summary>
	/// Data access Database Library functions for class: ImageStoreObject
	/// </summary>
	internal class DxImageStore
	{
		/// <summary>
		/// Empty placeholder; the class has no data access members yet.
		/// </summary>
		public DxImageStore()
		{
		}
	} // End Class
} // End Namespace
