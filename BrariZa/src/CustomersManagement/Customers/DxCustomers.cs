/*
 * Adds, updates, deletes and reads rows of the Customers table through Enterprise Library's
 * Database, and picks the SQL text by DxUtil.CoreDBServerType. Each operation is layered: an
 * x-prefixed method builds and runs the command, and a Begin/End pair runs that method on a worker
 * through a delegate's BeginInvoke and EndInvoke. Most operations also have a public method that
 * checks the caller's roles, starts the Begin call, polls until it completes and returns the End
 * result. Reads share private helpers that map a data reader to Customer or CustomerListItem
 * objects. Updates and deletes match on CustomerID plus the TStamp string that the reads produce.
 */
using System;
using System.Data;

using System.Data.Common;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Collections.Generic;

namespace BrariZa.CustomersManagement.Customers
{
	/// <summary>
	/// DataObject lets data-binding designers such as ObjectDataSource list this class. The
	/// DataObjectMethod attributes below mark which x methods are the default Insert, Update,
	/// Delete and Select.
	/// </summary>
	[DataObject]
	public class DxCustomers : DaldaTra.CustomersManagement.Customers.ICustomers
	{
		/// <summary>
		/// InsertQRY rewrites this on every read for the two named server types. For any other type
		/// the getter returns whatever the field already holds, which is empty at first.
		/// </summary>
		private string m_insertQRY		= string.Empty;
		/// <summary>
		/// Return slot for UpdateQRY, rewritten on each read in the same way as m_insertQRY.
		/// </summary>
		private string m_updateQRY		= string.Empty;
		/// <summary>
		/// Return slot for DeleteQRY, rewritten on each read in the same way as m_insertQRY.
		/// </summary>
		private string m_deleteQRY		= string.Empty;

		public DxCustomers()
		{
		}
		

		/// <summary>
		/// Starts xAddCustomer on a thread-pool thread through the dlg_AddCustomer delegate and
		/// returns at once. The delegate itself is passed as the async state, which is how
		/// xEndAddCustomer finds it again. If cb is not null, it is called when the insert
		/// finishes.
		/// </summary>
		public IAsyncResult xBeginAddCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string RegisteredBy, AsyncCallback cb)
		{
			try
			{
				dlg_AddCustomer dlgBeginAddCustomer = new dlg_AddCustomer(xAddCustomer);
				// The argument order must match xAddCustomer's parameters exactly. The delegate
				// binds them by position, and since most of them are strings, a swapped pair would
				// compile and store values in the wrong columns.
				return dlgBeginAddCustomer.BeginInvoke(BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName ,DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredBy, cb, dlgBeginAddCustomer);	
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Must receive the IAsyncResult returned by xBeginAddCustomer, because it casts AsyncState
		/// back to dlg_AddCustomer. EndInvoke waits for the insert to end, then returns the new
		/// CustomerID or rethrows the exception raised on the worker thread.
		/// </summary>
		public System.Int64 xEndAddCustomer(IAsyncResult iRes)
		{
			try
			{
				dlg_AddCustomer dlgBeginAddCustomer = (dlg_AddCustomer) iRes.AsyncState;
				return dlgBeginAddCustomer.EndInvoke(iRes);
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Synchronous entry point for adding a customer. It checks the caller's role on the
		/// current thread, runs the insert through the Begin/End pair, and returns the new
		/// CustomerID, or -1 when the insert path read no ID back.
		/// </summary>
		public System.Int64 AddCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string RegisteredBy)
		{
			try
			{
				// When DxUtil.EnableSecurity is true, only principals in the "customers" role
				// pass; when it is false, every caller passes. The check sits in this wrapper, and
				// xAddCustomer itself performs none.
				bool IsRoleOk	= false;

				if(DxUtil.EnableSecurity)
				{
					if(System.Threading.Thread.CurrentPrincipal.IsInRole("customers"))				{ IsRoleOk = true; }	
				}
				else
				{
					IsRoleOk = true;
				}

				if(IsRoleOk)
				{
					// A null callback means nothing is notified on completion; this thread polls
					// the result below instead.
					IAsyncResult iRes = xBeginAddCustomer(BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName ,DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredBy, null);
				
					// Blocks the calling thread and wakes every 5 ms until the worker finishes, so
					// a 40 ms insert costs about eight sleeps. EndInvoke would also wait on its
					// own, so the loop changes only how the wait happens.
					while(!iRes.IsCompleted)
					{
						System.Threading.Thread.Sleep(5);
					}

					return xEndAddCustomer(iRes);
				}
				else
				{
					// A denial is raised as a plain Exception, so callers can tell it apart from
					// other failures only by its message text.
					throw new Exception("Access is denied.");
				}
			}
			catch(Exception ex){ throw ex; }
		}

        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    m_insertQRY = "INSERT INTO [Customers] ([BranchID], [AccountID], [NIC], [FirstName], [LastName], [Sex], [FatherName], [DOB], [CountryID], [CityID], [Address], [ContactNo1], [ContactNo2], [CellNo], [Email], [IsCorporate], [CompanyName], [BusinessTypeID], [CompanyAddress], [CompanyCountryID], [CompanyCityID], [CompanyContact1], [CompanyContact2], [CompanyEmail], [DesignationID], [DepartmentID], [SalesPersonalID], [SalesNote], [Comments], [RegisteredOn], [RegisteredBy], [UID]) VALUES (@BranchID, @AccountID, @NIC, @FirstName, @LastName, @Sex, @FatherName, @DOB, @CountryID, @CityID, @Address, @ContactNo1, @ContactNo2, @CellNo, @Email, @IsCorporate, @CompanyName, @BusinessTypeID, @CompanyAddress, @CompanyCountryID, @CompanyCityID, @CompanyContact1, @CompanyContact2, @CompanyEmail, @DesignationID, @DepartmentID, @SalesPersonalID, @SalesNote, @Comments, @RegisteredOn, @RegisteredBy, NEWID()); SET @CustomerID=SCOPE_IDENTITY();";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    m_insertQRY = string.Empty;
                }

                return m_insertQRY;
            }
        }

		/// <summary>
		/// Default Insert method for data binding. Optional text fields are stored as NULL when
		/// they are empty or whitespace after Trim; lookup IDs such as BusinessTypeID are also NULL
		/// when they read "NA". A null value for any trimmed argument throws NullReferenceException
		/// at Trim, so callers pass empty strings for missing values. Returns the new CustomerID,
		/// or -1 when none came back.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public System.Int64 xAddCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string RegisteredBy)
		{
			// Declared outside the try so the finally block can reach its connection even when
			// building or running the command fails.
			DbCommand cmd		= null;

			try
			{
				Database db	= DxUtil.GetCoreDatabase();

				// Reading the property rebuilds the INSERT text for the server type configured at
				// this moment.
				cmd = db.GetSqlStringCommand(this.InsertQRY);

				db.AddInParameter(cmd, "@BranchID", DbType.String, BranchID);
				
				// Whitespace-only values count as empty: "  " trims to length 0 and is stored as
				// NULL. A non-blank value is stored untrimmed, so " A12 " goes in with its spaces.
				if(AccountID.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@AccountID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@AccountID", DbType.String, AccountID);
				}

				// These fields pass through as given, with no blank-to-NULL mapping, so an empty
				// NIC is sent as an empty string rather than NULL.
				db.AddInParameter(cmd, "@NIC", DbType.String, NIC);
				db.AddInParameter(cmd, "@FirstName", DbType.String, FirstName);
				db.AddInParameter(cmd, "@LastName", DbType.String, LastName);
				db.AddInParameter(cmd, "@Sex", DbType.String, Sex);
				db.AddInParameter(cmd, "@FatherName", DbType.String, FatherName);
				// DOB is sent exactly as received, with no conversion to UTC, unlike RegisteredOn
				// further down.
				db.AddInParameter(cmd, "@DOB", DbType.DateTime, DOB);
				db.AddInParameter(cmd, "@CountryID", DbType.String, CountryID);
				db.AddInParameter(cmd, "@CityID", DbType.String, CityID);
				db.AddInParameter(cmd, "@Address", DbType.String, Address);
				db.AddInParameter(cmd, "@ContactNo1", DbType.String, ContactNo1);

				if(ContactNo2.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@ContactNo2", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@ContactNo2", DbType.String, ContactNo2);
				}

				db.AddInParameter(cmd, "@CellNo", DbType.String, CellNo);
				
				if(Email.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@Email", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@Email", DbType.String, Email);
				}

				// The company fields below are nulled only by their own blank or "NA" checks, not
				// by this flag. A customer with IsCorporate false can therefore still carry a
				// company name.
				db.AddInParameter(cmd, "@IsCorporate", DbType.Boolean, IsCorporate);
				
				if(CompanyName.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyName", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyName", DbType.String, CompanyName);
				}

				// ToUpper is applied to the untrimmed value. Examples: "na" becomes "NA" and goes
				// in as NULL, "" trims to length 0 and goes in as NULL, " NA" with a leading space
				// is stored as is, and "B7" is stored.
				if(BusinessTypeID.Trim().Length == 0 || BusinessTypeID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@BusinessTypeID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@BusinessTypeID", DbType.String, BusinessTypeID);
				}

				if(CompanyAddress.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyAddress", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyAddress", DbType.String, CompanyAddress);
				}
				
				// Follows the same rule as BusinessTypeID: an empty or whitespace value, or "NA"
				// in any letter case, becomes NULL.
				if(CompanyCountryID.Trim().Length == 0 || CompanyCountryID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@CompanyCountryID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyCountryID", DbType.String, CompanyCountryID);
				}
				
				if(CompanyCityID.Trim().Length == 0 || CompanyCityID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@CompanyCityID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyCityID", DbType.String, CompanyCityID);
				}
				
				if(CompanyContact1.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyContact1", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyContact1", DbType.String, CompanyContact1);
				}
				
				if(CompanyContact2.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyContact2", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyContact2", DbType.String, CompanyContact2);
				}
				
				if(CompanyEmail.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyEmail", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyEmail", DbType.String, CompanyEmail);
				}

				// DesignationID and DepartmentID use the "NA" rule too, while SalesPersonalID
				// below is nulled only when it is blank.
				if(DesignationID.Trim().Length == 0 || DesignationID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@DesignationID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@DesignationID", DbType.String, DesignationID);
				}

				if(DepartmentID.Trim().Length == 0 || DepartmentID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@DepartmentID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
				}
				

				if(SalesPersonalID.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@SalesPersonalID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@SalesPersonalID", DbType.String, SalesPersonalID);
				}

				if(SalesNote.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@SalesNote", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@SalesNote", DbType.String, SalesNote);
				}
				
				if(Comments.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@Comments", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@Comments", DbType.String, Comments);
				}

				// DateTime.Now is converted to UTC at the moment the parameters are built, so
				// RegisteredOn holds UTC even though DOB is stored as received.
				db.AddInParameter(cmd, "@RegisteredOn", DbType.DateTime, System.DateTime.Now.ToUniversalTime());
				db.AddInParameter(cmd, "@RegisteredBy", DbType.String, RegisteredBy);

                // -1 is what the method returns when no ID is read back; for example, a null
                // scalar on the mysql path leaves it unchanged.
                System.Int64 x = -1;
                int iRowAffected = 0;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    db.AddOutParameter(cmd, "@CustomerID", DbType.Int64, 8);

                    // On SQL Server this counts the rows the INSERT touched, which is 1 on
                    // success; the SET statement adds nothing to the count.
                    iRowAffected = db.ExecuteNonQuery(cmd);

                    // Read after ExecuteNonQuery, once the output value is filled in. For example,
                    // an identity of 1042 comes back boxed, and Convert.ToInt64 turns it into
                    // 1042L.
                    x = Convert.ToInt64(cmd.Parameters["@CustomerID"].Value);
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    object obj = db.ExecuteScalar(cmd);

                    // A null scalar means no value came back. Only a non-null scalar sets the row
                    // count to 1, and that count is what allows the history entry below to be
                    // written.
                    if (obj != null)
                    {
                        iRowAffected = 1;
                        x = Convert.ToInt64(obj);
                    }
                }

				// Logging
				if(iRowAffected == 1)
				{
					// Built only after exactly one row was inserted, so an insert that affected no
					// row leaves no history. The text holds the submitted arguments, not the
					// NULL-mapped values, so a blank Email shows as "Email=" even though the
					// column holds NULL.
					string Text = string.Format("BranchID={0}, AccountID={1}, NIC={2}, FirstName={3}, LastName={4}, Sex={5}, FatherName={6}, DOB={7}, CityID={8}, Address={9}, ContactNo1={10}, ContactNo2={11}, CellNo={12}, Email={13}, IsCorporate={14}, CompanyName={15}, BusinessTypeID={16}, CompanyAddress={17}, CompanyCityID={18}, CompanyContact1={19}, CompanyContact2={20}, CompanyEmail={21}, DesignationID={22}, DepartmentID={23}, SalesPersonalID={24}, SalesNote={25}, Comments={26}, RegisteredBy={27}", BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredBy);
					try
					{
						// Records the insert under "Customers" with the new ID and the action code
						// "i"; the update and delete paths use "u" and "d".
						DxUtil.ActionsHistory.xBeginLogActionHistory("Customers", null, x.ToString(), Text, "i", RegisteredBy, null, null);
					}
					catch(Exception logEx)
					{
						// A failure while writing history is caught here and sent to the
						// Enterprise Library Logger with a local timestamp instead. The insert has
						// already been done, so the method still returns its ID.
						Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), Text, logEx.Message));
					}
				}

				return x;
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                // Closes and disposes the command's connection and ignores any error, so a failing
                // cleanup never replaces the method's result or exception. A null Connection at
                // this point raises an exception that is swallowed in the same way.
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd		= null;
			}
		}

		/// <summary>
		/// Begin half of the update pair, wrapping xUpdateCustomer the same way xBeginAddCustomer
		/// wraps the insert. Original_CustomerID and Original_TStamp land in xUpdateCustomer's
		/// CustomerID and TStamp parameters by position.
		/// </summary>
		public IAsyncResult xBeginUpdateCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string ModifiedBy, long Original_CustomerID, string Original_TStamp, AsyncCallback cb)
		{
			try
			{
				dlg_UpdateCustomer dlgBeginUpdateCustomer = new dlg_UpdateCustomer(xUpdateCustomer);
				return dlgBeginUpdateCustomer.BeginInvoke(BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName ,DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, ModifiedBy, Original_CustomerID, Original_TStamp, cb, dlgBeginUpdateCustomer);	
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Returns xUpdateCustomer's row count: 1 when the row was updated, and 0 when no row
		/// matched both the ID and the TStamp. Exceptions from the worker are rethrown here.
		/// </summary>
		public long xEndUpdateCustomer(IAsyncResult iRes)
		{
			try
			{
				dlg_UpdateCustomer dlgBeginUpdateCustomer = (dlg_UpdateCustomer) iRes.AsyncState;
				return dlgBeginUpdateCustomer.EndInvoke(iRes);
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Synchronous update, using the same role check, polling loop and Begin/End calls as
		/// AddCustomer. A result of 0 means no row matched, for example because the row changed
		/// after its TStamp was read.
		/// </summary>
		public long UpdateCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string ModifiedBy, long Original_CustomerID, string Original_TStamp)
		{
			bool IsRoleOk = false;

			if(DxUtil.EnableSecurity)
			{
				if(System.Threading.Thread.CurrentPrincipal.IsInRole("customers"))				{ IsRoleOk = true; }	
			}
			else
			{
				IsRoleOk = true;
			}

			if(IsRoleOk)
			{
				IAsyncResult iRes = xBeginUpdateCustomer(BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName ,DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, ModifiedBy, Original_CustomerID, Original_TStamp, null);
				
				while(!iRes.IsCompleted)
				{
					System.Threading.Thread.Sleep(5);
				}

				return xEndUpdateCustomer(iRes);
			}
			else
			{
				throw new Exception("Access is denied.");
			}
		}

        /// <summary>
        /// The WHERE clause makes this an optimistic-concurrency update: the row changes only when
        /// CustomerID matches and TStamp, cast to bigint and then to its decimal string, equals the
        /// string read earlier. If a row read with TStamp "20051" was changed since, its cast
        /// differs, no row matches, and the result is 0. RegisteredOn, RegisteredBy and UID are not
        /// in the SET list and keep their values.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    m_updateQRY = "UPDATE [Customers] SET [BranchID] = @BranchID, [AccountID] = @AccountID, [NIC] = @NIC, [FirstName] = @FirstName, [LastName] = @LastName, [Sex] = @Sex, [FatherName] = @FatherName, [DOB] = @DOB, [CountryID] = @CountryID, [CityID] = @CityID, [Address] = @Address, [ContactNo1] = @ContactNo1, [ContactNo2] = @ContactNo2, [CellNo] = @CellNo, [Email] = @Email, [IsCorporate] = @IsCorporate, [CompanyName] = @CompanyName, [BusinessTypeID] = @BusinessTypeID, [CompanyAddress] = @CompanyAddress, [CompanyCountryID] = @CompanyCountryID, [CompanyCityID] = @CompanyCityID, [CompanyContact1] = @CompanyContact1, [CompanyContact2] = @CompanyContact2, [CompanyEmail] = @CompanyEmail, [DesignationID] = @DesignationID, [DepartmentID] = @DepartmentID, [SalesPersonalID] = @SalesPersonalID, [SalesNote] = @SalesNote, [Comments] = @Comments, [ModifiedOn] = @ModifiedOn, [ModifiedBy] = @ModifiedBy WHERE [CustomerID] = @Original_CustomerID AND CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) = @Original_TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    m_updateQRY = string.Empty;
                }
                
                return m_updateQRY;
            }
        }

		/// <summary>
		/// Default Update method for data binding. Each field follows the same blank-to-NULL and
		/// "NA" rules as xAddCustomer, so a value that inserts as NULL also updates to NULL.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public long xUpdateCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, System.DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string ModifiedBy, long CustomerID, string TStamp)
		{
			DbCommand cmd		= null;
			
			try
			{
				Database db	= DxUtil.GetCoreDatabase();

				// Reading UpdateQRY rebuilds the statement for the server type configured at this
				// moment.
				cmd = db.GetSqlStringCommand(UpdateQRY);

				db.AddInParameter(cmd, "@BranchID", DbType.String, BranchID);
				
				if(AccountID.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@AccountID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@AccountID", DbType.String, AccountID);
				}

				db.AddInParameter(cmd, "@NIC", DbType.String, NIC);
				db.AddInParameter(cmd, "@FirstName", DbType.String, FirstName);
				db.AddInParameter(cmd, "@LastName", DbType.String, LastName);
				db.AddInParameter(cmd, "@Sex", DbType.String, Sex);
				db.AddInParameter(cmd, "@FatherName", DbType.String, FatherName);
				db.AddInParameter(cmd, "@DOB", DbType.DateTime, DOB);
				db.AddInParameter(cmd, "@CountryID", DbType.String, CountryID);
				db.AddInParameter(cmd, "@CityID", DbType.String, CityID);
				db.AddInParameter(cmd, "@Address", DbType.String, Address);
				db.AddInParameter(cmd, "@ContactNo1", DbType.String, ContactNo1);
				
				if(ContactNo2.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@ContactNo2", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@ContactNo2", DbType.String, ContactNo2);
				}

				db.AddInParameter(cmd, "@CellNo", DbType.String, CellNo);
				
				if(Email.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@Email", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@Email", DbType.String, Email);
				}

				db.AddInParameter(cmd, "@IsCorporate", DbType.Boolean, IsCorporate);
				
				if(CompanyName.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyName", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyName", DbType.String, CompanyName);
				}

				if(BusinessTypeID.Trim().Length == 0 || BusinessTypeID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@BusinessTypeID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@BusinessTypeID", DbType.String, BusinessTypeID);
				}

				if(CompanyAddress.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyAddress", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyAddress", DbType.String, CompanyAddress);
				}
				
				if(CompanyCountryID.Trim().Length == 0 || CompanyCountryID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@CompanyCountryID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyCountryID", DbType.String, CompanyCountryID);
				}
				
				if(CompanyCityID.Trim().Length == 0 || CompanyCityID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@CompanyCityID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyCityID", DbType.String, CompanyCityID);
				}
				
				if(CompanyContact1.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyContact1", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyContact1", DbType.String, CompanyContact1);
				}
				
				if(CompanyContact2.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyContact2", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyContact2", DbType.String, CompanyContact2);
				}
				
				if(CompanyEmail.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@CompanyEmail", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@CompanyEmail", DbType.String, CompanyEmail);
				}

				if(DesignationID.Trim().Length == 0 || DesignationID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@DesignationID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@DesignationID", DbType.String, DesignationID);
				}

				if(DepartmentID.Trim().Length == 0 || DepartmentID.ToUpper().Equals("NA"))
				{
					db.AddInParameter(cmd, "@DepartmentID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
				}
				

				if(SalesPersonalID.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@SalesPersonalID", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@SalesPersonalID", DbType.String, SalesPersonalID);
				}

				if(SalesNote.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@SalesNote", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@SalesNote", DbType.String, SalesNote);
				}
				
				if(Comments.Trim().Length == 0)
				{
					db.AddInParameter(cmd, "@Comments", DbType.String, DBNull.Value);
				}
				else
				{
					db.AddInParameter(cmd, "@Comments", DbType.String, Comments);
				}

				// Stamped in UTC when the parameters are built, just as RegisteredOn is on insert.
				db.AddInParameter(cmd, "@ModifiedOn", DbType.DateTime, System.DateTime.Now.ToUniversalTime());
				db.AddInParameter(cmd, "@ModifiedBy", DbType.String, ModifiedBy);
			
				// The ID is bound as a string, and SQL Server converts it when comparing it with
				// the CustomerID column. TStamp must be the exact string a read returned, because
				// the comparison is textual.
				db.AddInParameter(cmd, "@Original_CustomerID", DbType.String, CustomerID);
				db.AddInParameter(cmd, "@Original_TStamp", DbType.String, TStamp);

				// A mismatched ID or TStamp yields 0 here rather than an exception; this is how a
				// concurrency conflict surfaces.
				int iRowsAffected	= db.ExecuteNonQuery(cmd);

				// Logging
				if(iRowsAffected == 1)
				{
					// Written only when exactly one row changed. As on insert, the text holds the
					// raw arguments, and CustomerID is carried separately in the history call.
					string Text = string.Format("BranchID={0}, AccountID={1}, NIC={2}, FirstName={3}, LastName={4}, Sex={5}, FatherName={6}, DOB={7}, CityID={8}, Address={9}, ContactNo1={10}, ContactNo2={11}, CellNo={12}, Email={13}, IsCorporate={14}, CompanyName={15}, BusinessTypeID={16}, CompanyAddress={17}, CompanyCityID={18}, CompanyContact1={19}, CompanyContact2={20}, CompanyEmail={21}, DesignationID={22}, DepartmentID={23}, SalesPersonalID={24}, SalesNote={25}, Comments={26}, ModifiedBy={27}", BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, ModifiedBy);
					try
					{
						// The action code "u" separates this entry from the insert ("i") and
						// delete ("d") entries written under the same "Customers" name.
						DxUtil.ActionsHistory.xBeginLogActionHistory("Customers", null, CustomerID.ToString(), Text, "u", ModifiedBy, null, null);
					}
					catch(Exception logEx)
					{
						// As on insert, a history failure goes to the Logger and the update result
						// is still returned.
						Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), Text, logEx.Message));
					}
				}

				// Returned unchanged, so callers compare it with 1 to know whether the update took
				// effect.
				return iRowsAffected;
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                // Same connection cleanup as the other data methods: any error during close or
                // dispose is swallowed.
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd		= null;
			}
		}

		/// <summary>
		/// Begin half of the delete pair. As with update, Original_CustomerID and Original_TStamp
		/// bind by position to xDeleteCustomer's CustomerID and TStamp.
		/// </summary>
		public IAsyncResult xBeginDeleteCustomer(string DeletedBy, long Original_CustomerID, string Original_TStamp, AsyncCallback cb)
		{
			try
			{
				dlg_DeleteCustomer dlgBeginDeleteCustomer = new dlg_DeleteCustomer(xDeleteCustomer);
				return dlgBeginDeleteCustomer.BeginInvoke(DeletedBy, Original_CustomerID, Original_TStamp, cb, dlgBeginDeleteCustomer);	
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Returns the worker's result: true only when exactly one row was deleted. Exceptions
		/// raised on the worker are rethrown here.
		/// </summary>
		public bool xEndDeleteCustomer(IAsyncResult iRes)
		{
			try
			{
				dlg_DeleteCustomer dlgBeginDeleteCustomer = (dlg_DeleteCustomer) iRes.AsyncState;
				return dlgBeginDeleteCustomer.EndInvoke(iRes);
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Synchronous delete behind the "customers" role check. A result of false means no row
		/// matched the ID and TStamp, for example because the row changed after it was read.
		/// </summary>
		public bool DeleteCustomer(string DeletedBy, long CustomerID, string TStamp)
		{
			try
			{
				bool IsRoleOk = false;

				if(DxUtil.EnableSecurity)
				{
					if(System.Threading.Thread.CurrentPrincipal.IsInRole("customers"))				{ IsRoleOk = true; }	
				}
				else
				{
					IsRoleOk = true;
				}

				if(IsRoleOk)
				{
					IAsyncResult iRes = xBeginDeleteCustomer(DeletedBy, CustomerID, TStamp, null);
				
					while(!iRes.IsCompleted)
					{
						System.Threading.Thread.Sleep(5);
					}

					return xEndDeleteCustomer(iRes);
				}
				else
				{
					throw new Exception("Access is denied.");
				}
			}
			catch(Exception ex){ throw ex; }
		}

        /// <summary>
        /// Deletes only when both the ID and the TStamp string match, the same check UpdateQRY
        /// uses, so a stale TStamp deletes nothing.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    m_deleteQRY = "DELETE FROM [Customers] WHERE (([CustomerID] = @CustomerID) AND (CAST(CAST(TStamp as bigint) as nvarchar(20)) = @TStamp));";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    m_deleteQRY = string.Empty;
                }

                return m_deleteQRY;
            }
        }

		/// <summary>
		/// Default Delete method for data binding. DeletedBy is not part of the SQL and only goes
		/// into the history record.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool xDeleteCustomer(string DeletedBy, long CustomerID, string TStamp)
		{
			DbCommand cmd		= null;
			
			try
			{
				Database db	= DxUtil.GetCoreDatabase();

				cmd = db.GetSqlStringCommand(DeleteQRY);
		
				// CustomerID is bound as a string here too, and the server converts it for the
				// comparison in the WHERE clause.
				db.AddInParameter(cmd, "@CustomerID", DbType.String, CustomerID);
				db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
				
				int iRowsAffected	= db.ExecuteNonQuery(cmd);

				// Logging
				if(iRowsAffected == 1)
				{
					string Text = string.Format("CustomerID={0}, DeletedBy={1}", CustomerID, DeletedBy);
					try
					{
						DxUtil.ActionsHistory.xBeginLogActionHistory("Customers", null, CustomerID.ToString(), Text, "d", DeletedBy, null, null);
					}
					catch(Exception logEx)
					{
						Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), Text, logEx.Message));
					}
				}
				
				// A count of 0, from a missing row or a changed TStamp, returns false rather than
				// throwing.
				return (iRowsAffected == 1);
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd		= null;
			}
		}

		/// <summary>
		/// Runs cmd and builds one Customer per row, reading columns by name, so the SELECT may
		/// list them in any order but must include every name used here. Convert.ToString turns a
		/// NULL column into an empty string. CustomerID, DOB, IsCorporate and UID must be non-NULL,
		/// because their conversions and casts throw on DBNull. A null db or cmd yields an empty
		/// array.
		/// </summary>
		private DaldaTra.CustomersManagement.Customers.Customer[] FetchFromReader(Database db, DbCommand cmd)
		{
			List<DaldaTra.CustomersManagement.Customers.Customer> Ret	= new List<DaldaTra.CustomersManagement.Customers.Customer>();
			IDataReader dr																	= null;

			try
			{
				if(db != null)
				{
					if(cmd != null)
					{
						dr = db.ExecuteReader(cmd);

						if(dr != null)
						{
							while(dr.Read())
							{
								// The constructor arguments are positional, so this order must
								// match the Customer constructor's parameters. Here CityID is
								// passed before CountryID, while the SELECT lists CountryID first.
								DaldaTra.CustomersManagement.Customers.Customer x = new DaldaTra.CustomersManagement.Customers.Customer(System.Convert.ToInt64(dr["CustomerID"]),
									System.Convert.ToString(dr["BranchID"]), System.Convert.ToString(dr["AccountID"]), 
									System.Convert.ToString(dr["NIC"]), System.Convert.ToString(dr["FirstName"]), 
									System.Convert.ToString(dr["LastName"]), System.Convert.ToString(dr["Sex"]),
									System.Convert.ToString(dr["FatherName"]), System.Convert.ToDateTime(dr["DOB"]),
									System.Convert.ToString(dr["CityID"]), System.Convert.ToString(dr["CountryID"]), 
									System.Convert.ToString(dr["Address"]), System.Convert.ToString(dr["ContactNo1"]), 
									System.Convert.ToString(dr["ContactNo2"]), System.Convert.ToString(dr["CellNo"]),
									System.Convert.ToString(dr["Email"]), System.Convert.ToBoolean(dr["IsCorporate"]),
									System.Convert.ToString(dr["CompanyName"]), System.Convert.ToString(dr["BusinessTypeID"]),  
									System.Convert.ToString(dr["CompanyAddress"]), System.Convert.ToString(dr["CompanyCountryID"]),
									System.Convert.ToString(dr["CompanyCityID"]), System.Convert.ToString(dr["CompanyContact1"]), 	
									System.Convert.ToString(dr["CompanyContact2"]), System.Convert.ToString(dr["CompanyEmail"]),
									System.Convert.ToString(dr["DesignationID"]), System.Convert.ToString(dr["DepartmentID"]), 
									System.Convert.ToString(dr["SalesPersonalID"]), System.Convert.ToString(dr["SalesNote"]), 
									System.Convert.ToString(dr["Comments"]), (Guid) dr["UID"], System.Convert.ToString(dr["TStamp"]));

								Ret.Add(x);
							}
						}
					}
				}
		
				// An empty result set gives an empty array, not null.
				return Ret.ToArray();
			}
			catch(Exception ex){ throw ex; }
			finally
			{
				// Closes the reader here, and this finally runs before the caller's finally closes
				// the connection, because the helper returns inside the caller's try.
				if(dr != null)
				{
					if(!dr.IsClosed)
					{
						try{dr.Close();}	catch{}
					}
				}
			}
		}

		/// <summary>
		/// Builds the lighter CustomerListItem rows that xFindCustomer returns. CustomerID is
		/// converted to Int64 and then to its decimal string. Only the columns of the search SELECT
		/// are read, and using this helper with a query that lacks any of them throws.
		/// </summary>
		private DaldaTra.CustomersManagement.Customers.CustomerListItem[] FetchSearchListFromReader(Database db, DbCommand cmd)
		{
			List<DaldaTra.CustomersManagement.Customers.CustomerListItem> Ret = new List<DaldaTra.CustomersManagement.Customers.CustomerListItem>();
			IDataReader dr																= null;

            try
            {
                if (db != null)
                {
                    if (cmd != null)
                    {
                        dr = db.ExecuteReader(cmd);

                        if (dr != null)
                        {
                            while (dr.Read())
                            {
                                DaldaTra.CustomersManagement.Customers.CustomerListItem x = new DaldaTra.CustomersManagement.Customers.CustomerListItem(System.Convert.ToInt64(dr["CustomerID"]).ToString(),
                                    System.Convert.ToString(dr["BranchID"]), System.Convert.ToString(dr["AccountID"]),
                                    System.Convert.ToString(dr["NIC"]), System.Convert.ToString(dr["FirstName"]),
                                    System.Convert.ToString(dr["LastName"]), System.Convert.ToString(dr["Sex"]),
                                    System.Convert.ToString(dr["FatherName"]), System.Convert.ToDateTime(dr["DOB"]),
                                    System.Convert.ToString(dr["CityID"]), System.Convert.ToString(dr["Address"]),
                                    System.Convert.ToString(dr["ContactNo1"]), System.Convert.ToString(dr["ContactNo2"]),
                                    System.Convert.ToString(dr["CellNo"]), System.Convert.ToString(dr["Email"]),
                                    System.Convert.ToBoolean(dr["IsCorporate"]), System.Convert.ToString(dr["TStamp"]));

                                Ret.Add(x);
                            }
                        }
                    }
                }

                return Ret.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        try { dr.Close(); }
                        catch { }
                    }
                }
            }
		}

		/// <summary>
		/// Reads at most the first row and ignores any further rows. When there is no row it
		/// returns null, which GetCustomer and xGetCustomerByWebID pass on to their callers
		/// unchanged.
		/// </summary>
		private DaldaTra.CustomersManagement.Customers.Customer FetchSingleFromReader(Database db, DbCommand cmd)
		{
			IDataReader dr														= null;
			DaldaTra.CustomersManagement.Customers.Customer Ret	= null;

			try
			{
				if(db != null)
				{
					if(cmd != null)
					{
						dr = db.ExecuteReader(cmd);

						if(dr != null)
						{
							if(dr.Read()) 
							{
								Ret = new DaldaTra.CustomersManagement.Customers.Customer(System.Convert.ToInt64(dr["CustomerID"]),
									System.Convert.ToString(dr["BranchID"]), System.Convert.ToString(dr["AccountID"]), 
									System.Convert.ToString(dr["NIC"]), System.Convert.ToString(dr["FirstName"]), 
									System.Convert.ToString(dr["LastName"]), System.Convert.ToString(dr["Sex"]),
									System.Convert.ToString(dr["FatherName"]), System.Convert.ToDateTime(dr["DOB"]),
									System.Convert.ToString(dr["CityID"]), System.Convert.ToString(dr["CountryID"]), 
									System.Convert.ToString(dr["Address"]), System.Convert.ToString(dr["ContactNo1"]), 
									System.Convert.ToString(dr["ContactNo2"]), System.Convert.ToString(dr["CellNo"]),
									System.Convert.ToString(dr["Email"]), System.Convert.ToBoolean(dr["IsCorporate"]),
									System.Convert.ToString(dr["CompanyName"]), System.Convert.ToString(dr["BusinessTypeID"]),  
									System.Convert.ToString(dr["CompanyAddress"]), System.Convert.ToString(dr["CompanyCountryID"]),
									System.Convert.ToString(dr["CompanyCityID"]), System.Convert.ToString(dr["CompanyContact1"]), 	
									System.Convert.ToString(dr["CompanyContact2"]), System.Convert.ToString(dr["CompanyEmail"]),
									System.Convert.ToString(dr["DesignationID"]), System.Convert.ToString(dr["DepartmentID"]), 
									System.Convert.ToString(dr["SalesPersonalID"]), System.Convert.ToString(dr["SalesNote"]), 
									System.Convert.ToString(dr["Comments"]), (Guid) dr["UID"], System.Convert.ToString(dr["TStamp"]));
							}
						}
					}
				}
		
				return Ret;
			}
			catch(Exception ex){ throw ex; }
			finally
			{
				if(dr != null)
				{
					if(!dr.IsClosed)
					{
						try{dr.Close();}	catch{}
					}
				}
			}
		}

        /// <summary>
        /// Begin half of the list-all pair, wrapping xGetCustomers, which takes no arguments.
        /// </summary>
        public IAsyncResult xBeginGetCustomers(AsyncCallback cb)
        {
            try
            {
                dlg_GetCustomers dlgBeginGetCustomers = new dlg_GetCustomers(xGetCustomers);
                return dlgBeginGetCustomers.BeginInvoke(cb, dlgBeginGetCustomers);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Casts the async state back to dlg_GetCustomers, so it must receive the result returned
        /// by xBeginGetCustomers.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.Customer[] xEndGetCustomers(
            IAsyncResult iResult)
        {
            try
            {
                dlg_GetCustomers dlgBeginGetCustomers =
                    (dlg_GetCustomers)iResult.AsyncState;
                return dlgBeginGetCustomers.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Synchronous list of every customer. It makes no role check before the Begin call and
        /// polls every 5 ms like the other wrappers.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.Customer[] xAsyncGetCustomers()
        {
            try
            {
                IAsyncResult iResult =
                    this.xBeginGetCustomers(null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return this.xEndGetCustomers(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

		/// <summary>
		/// Default Select method for data binding. It returns every row of Customers with no filter
		/// and no ORDER BY, so the array follows whatever order the server produces.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DaldaTra.CustomersManagement.Customers.Customer[] xGetCustomers()
		{
            DbCommand cmd = null;

			try
			{
                string QRY = string.Empty;
                
                // TStamp comes back as the decimal string of its bigint cast. Updates and deletes
                // compare against exactly that string, so callers must hand it back unchanged.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    QRY = "SELECT CustomerID, BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredOn, RegisteredBy, ModifiedOn, ModifiedBy, UID, CAST(CAST(TStamp as bigint) as nvarchar(16)) AS TStamp FROM Customers;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    QRY = string.Empty;
                }
			
				Database db		= DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);

				// FetchFromReader executes the command and closes its reader; the finally below
				// then closes the connection.
				return FetchFromReader(db, cmd);
			}
			catch(Exception ex){ throw ex; }
            finally
            {
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
                cmd = null;
            }
		}

        /// <summary>
        /// Begin half of the single-customer read, passing customerID through the delegate to
        /// xGetCustomerByCustomerID.
        /// </summary>
        public IAsyncResult xBeginGetCustomerByCustomerID(long customerID, AsyncCallback cb)
        {
            try
            {
                dlg_GetCustomerByCustomerID dlgBeginGetCustomerByCustomerID =
                    new dlg_GetCustomerByCustomerID(xGetCustomerByCustomerID);
                return dlgBeginGetCustomerByCustomerID.BeginInvoke(customerID, cb, dlgBeginGetCustomerByCustomerID);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the Customer, or null when no row had that ID; exceptions from the worker are
        /// rethrown.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.Customer xEndGetCustomerByCustomerID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCustomerByCustomerID dlgBeginGetCustomerByCustomerID =
                    (dlg_GetCustomerByCustomerID)iResult.AsyncState;
                return dlgBeginGetCustomerByCustomerID.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Accepts any of four roles, "customers", "device-settings", "nr-vehicles" or
        /// "track-vehicles", a wider set than the write methods, which require "customers". Returns
        /// null when no customer has that ID.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.Customer GetCustomer(long customerID)
        {
            try
            {
                bool IsRoleOk = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("customers")) { IsRoleOk = true; }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings")) { IsRoleOk = true; }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles")) { IsRoleOk = true; }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles")) { IsRoleOk = true; }
                }
                else
                {
                    IsRoleOk = true;
                }

                if (IsRoleOk)
                {
                    IAsyncResult iRes = this.xBeginGetCustomerByCustomerID(customerID, null);

                    while (!iRes.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return this.xEndGetCustomerByCustomerID(iRes);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

		/// <summary>
		/// Non-default Select for data binding. It looks one customer up by its numeric ID, bound
		/// here as Int64, and returns null when none matches.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public DaldaTra.CustomersManagement.Customers.Customer xGetCustomerByCustomerID(long customerID)
		{
			DbCommand cmd		= null;

			try
			{
                        string QRY = string.Empty;
                        
                        if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                        {
                            // Microsoft SQL Query
                            QRY = "SELECT CustomerID, BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredOn, RegisteredBy, ModifiedOn, ModifiedBy, UID, CAST(CAST(TStamp as bigint) as nvarchar(16)) AS TStamp FROM Customers WHERE CustomerID=@CustomerID;";
                        }
                        else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                        {
                            // MySQL Query
                            QRY = string.Empty;
                        }

				Database db		= DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);
				
				db.AddInParameter(cmd, "@CustomerID", System.Data.DbType.Int64, customerID);

				return FetchSingleFromReader(db, cmd);
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd		= null;
			}
		}

		/// <summary>
		/// Finds the customer linked to a WebAccounts row whose WebID equals the argument. The
		/// WHERE on WebAccounts.WebID keeps only joined rows, so customers without a web account
		/// never match. If several rows match, only the first is read. This method has no Begin/End
		/// pair and no role check.
		/// </summary>
		public DaldaTra.CustomersManagement.Customers.Customer xGetCustomerByWebID(string WebID)
		{
			DbCommand cmd		= null;

			try
			{
                string QRY = string.Empty;
                
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    QRY = "SELECT CustomerID, BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredOn, RegisteredBy, ModifiedOn, ModifiedBy, UID, CAST(CAST(TStamp as bigint) as nvarchar(16)) AS TStamp FROM Customers LEFT OUTER JOIN WebAccounts ON (WebAccounts.CustomerID=Customers.CustomerID) WHERE WebAccounts.WebID=@WebID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    QRY = string.Empty;
                }

				Database db					= DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);
				db.AddInParameter(cmd, "@WebID", System.Data.DbType.String, WebID);

				return FetchSingleFromReader(db, cmd);
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd				= null;
			}
		}

		/// <summary>
		/// Returns only the CellNo of the customer linked to WebID. Two cases give null: when no
		/// row matches, ExecuteScalar returns null and the cast passes it through; when CellNo is
		/// NULL, it comes back as DBNull and the check below maps it to null.
		/// </summary>
		public string xGetCustomerCellByWebID(string WebID)
		{
			DbCommand cmd		= null;

			try
			{
                string QRY = string.Empty;
                
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    QRY = "SELECT TOP 1 CellNo FROM Customers LEFT OUTER JOIN WebAccounts ON (WebAccounts.CustomerID=Customers.CustomerID) WHERE WebAccounts.WebID=@WebID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    QRY = string.Empty;
                }

				Database db		= DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);
				db.AddInParameter(cmd, "@WebID", System.Data.DbType.String, WebID);

				object obj = db.ExecuteScalar(cmd);

				if (obj == DBNull.Value) { return null; }

				return (string)obj;
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd		= null;
			}
		}

        /// <summary>
        /// Begin half of the batch read by IDs, passing the array through the delegate to
        /// xGetCustomersByCustomerIDs.
        /// </summary>
        public IAsyncResult xBeginGetCustomersByCustomerIDs(long[] customerIDs,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetCustomersByCustomerIDs dlgBeginGetCustomersByCustomerIDs =
                    new dlg_GetCustomersByCustomerIDs(xGetCustomersByCustomerIDs);
                return dlgBeginGetCustomersByCustomerIDs.BeginInvoke(customerIDs, cb,
                    dlgBeginGetCustomersByCustomerIDs);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the customers loaded for the IDs; exceptions from the worker are rethrown here.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.Customer[]
            xEndGetCustomersByCustomerIDs(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCustomersByCustomerIDs dlgBeginGetCustomersByCustomerIDs =
                    (dlg_GetCustomersByCustomerIDs)iResult.AsyncState;
                return dlgBeginGetCustomersByCustomerIDs.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Synchronous batch read behind the "customers" role. IDs with no row are simply missing
        /// from the result.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.Customer[] GetCustomers(
            long[] customerIDs)
        {
            try
            {
                bool IsRoleOk = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("customers")) { IsRoleOk = true; }
                }
                else
                {
                    IsRoleOk = true;
                }

                if (IsRoleOk)
                {
                    IAsyncResult iRes = this.xBeginGetCustomersByCustomerIDs(customerIDs, null);
                    while (!iRes.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return this.xEndGetCustomersByCustomerIDs(iRes);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

		/// <summary>
		/// Non-default Select that loads all customers whose IDs appear in the array, using one IN
		/// query. The array must be non-null and hold at least one ID. An empty array leaves
		/// CustomerIDs empty, so the text becomes "IN ()", which SQL Server rejects.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public DaldaTra.CustomersManagement.Customers.Customer[] xGetCustomersByCustomerIDs(long[] customerIDs)
		{
			DbCommand cmd		= null;
			
			try
			{
				string CustomerIDs = string.Empty;
					
				// Joins the IDs with commas: {5, 12, 40} gives "5,12,40" and then "WHERE
				// CustomerID IN (5,12,40)". A duplicate ID still returns its row once, and the row
				// order follows the server, not the array.
				for(int i = 0; i < customerIDs.Length; i++)
				{
					if(i == 0)
					{
						CustomerIDs = customerIDs[i].ToString();
					}
					else
					{
						CustomerIDs = CustomerIDs + "," + customerIDs[i].ToString();
					}
				}

                string QRY = string.Empty;
                
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    QRY = "SELECT CustomerID, BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CountryID, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CompanyName, BusinessTypeID, CompanyAddress, CompanyCountryID, CompanyCityID, CompanyContact1, CompanyContact2, CompanyEmail, DesignationID, DepartmentID, SalesPersonalID, SalesNote, Comments, RegisteredOn, RegisteredBy, ModifiedOn, ModifiedBy, UID, CAST(CAST(TStamp as bigint) as nvarchar(16)) AS TStamp FROM Customers WHERE CustomerID IN ({0});";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    QRY = string.Empty;
                }
                
                // The IDs are formatted into the SQL text rather than bound as parameters. Because
                // they are longs, only digits and minus signs reach the query, and {0} is the only
                // brace pair in the text.
                QRY = string.Format(QRY, CustomerIDs);

				Database db		= DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);

				return FetchFromReader(db, cmd);
			}
            catch (Exception ex) { throw ex; }
            finally
            {
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
                cmd = null;
            }
		}

        /// <summary>
        /// Begin half of the search pair. It binds by position to xFindCustomer, in the order Name,
        /// CustomerID, NIC, AccountID, ContactNo, BranchID.
        /// </summary>
        public IAsyncResult xBeginFindCustomers(string Name, string CustomerID,
            string NIC, string AccountID, string ContactNo, string BranchID,
            AsyncCallback cb)
		{
			try
			{
                dlg_FindCustomers dlgBeginFindCustomers =
                    new dlg_FindCustomers(xFindCustomer);
                return dlgBeginFindCustomers.BeginInvoke(Name, CustomerID, NIC, AccountID,
                    ContactNo, BranchID, cb, dlgBeginFindCustomers);
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Returns the CustomerListItem array produced by xFindCustomer, or rethrows the worker's
		/// exception.
		/// </summary>
		public DaldaTra.CustomersManagement.Customers.CustomerListItem[] xEndFindCustomers(IAsyncResult iResult)
		{
			try
			{
                dlg_FindCustomers dlgBeginFindCustomers =
                    (dlg_FindCustomers)iResult.AsyncState;
                return dlgBeginFindCustomers.EndInvoke(iResult);
			}
			catch(Exception ex){ throw ex; }
		}

		/// <summary>
		/// Search entry point that accepts the same four roles as GetCustomer and blocks until the
		/// worker returns.
		/// </summary>
		public DaldaTra.CustomersManagement.Customers.CustomerListItem[] FindCustomer(
			string Name, string CustomerID, string NIC, string AccountID, string ContactNo, string BranchID)
		{
			try
			{
				bool IsRoleOk = false;

				if(DxUtil.EnableSecurity)
				{
					if(System.Threading.Thread.CurrentPrincipal.IsInRole("customers"))				{ IsRoleOk = true; }	
					else if(System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))		{ IsRoleOk = true; }	
					else if(System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles"))	{ IsRoleOk = true; }	
					else if(System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles"))			{ IsRoleOk = true; }	
				}
				else
				{
					IsRoleOk = true;
				}

				if(IsRoleOk)
				{
					IAsyncResult iRes = this.xBeginFindCustomers(Name, CustomerID, NIC, AccountID, ContactNo, BranchID, null);

					while(!iRes.IsCompleted)
					{
						System.Threading.Thread.Sleep(5);
					}

					return this.xEndFindCustomers(iRes);
				}
				else
				{
					throw new Exception("Access is denied.");
				}
			}
			catch(Exception ex){ throw ex; }
		}
		
        /// <summary>
        /// Each argument goes into a LIKE pattern unchanged, so any % or _ wildcards must be in the
        /// values the caller supplies; none are added here. Without wildcards, LIKE matches the
        /// whole value: Name "Jo" matches only FirstName "Jo", while "Jo%" also matches "Joan".
        /// Name is compared with FirstName only, and ContactNo with CellNo only.
        /// </summary>
        public DaldaTra.CustomersManagement.Customers.CustomerListItem[] xFindCustomer(
            string Name, string CustomerID, string NIC, string AccountID, string ContactNo, string BranchID)
		{
			DbCommand cmd		= null;

			try
			{
				Database db			= DxUtil.GetCoreDatabase();
                string QRY = string.Empty;
                
                // Rows whose AccountID or CellNo is NULL pass those two filters whatever pattern
                // is given, while BranchID, FirstName, CustomerID and NIC must all match.
                // CustomerID is cast to text so it can take a pattern such as "12%" for IDs
                // starting with 12.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Query
                    QRY = "SELECT CustomerID, BranchID, AccountID, NIC, FirstName, LastName, Sex, FatherName, DOB, CityID, Address, ContactNo1, ContactNo2, CellNo, Email, IsCorporate, CAST(CAST(TStamp as bigint) as nvarchar(16)) AS TStamp FROM Customers WHERE (BranchID LIKE @BranchID) AND (FirstName LIKE @FirstName AND CAST(CustomerID AS nvarchar(20)) LIKE @CustomerID AND NIC LIKE @NIC AND (AccountID IS NULL OR AccountID LIKE @AccountID) AND (CellNo IS NULL OR CellNo LIKE @CellNo));";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // MySQL Query
                    QRY = string.Empty;
                }

				cmd = db.GetSqlStringCommand(QRY);
				
				db.AddInParameter(cmd, "@BranchID", DbType.String, BranchID);
				db.AddInParameter(cmd, "@FirstName", DbType.String, Name);
				db.AddInParameter(cmd, "@CustomerID", DbType.String, CustomerID);
				db.AddInParameter(cmd, "@NIC", DbType.String, NIC);
				db.AddInParameter(cmd, "@AccountID", DbType.String, AccountID);
				db.AddInParameter(cmd, "@CellNo", DbType.String, ContactNo);

				// Uses the list-item reader, whose column set matches this narrower SELECT.
				return FetchSearchListFromReader(db, cmd);
			}
			catch(Exception ex){ throw ex; }
			finally
			{
                // Closes the connection after FetchSearchListFromReader has already closed its
                // reader.
                if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } }
				cmd		= null;
			}
		}
	}
}
