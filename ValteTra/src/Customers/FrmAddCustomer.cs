/*
 * Collects a customer's personal details and, optionally, company details, and submits them to a
 * remote customer service. On load it fills the branch, gender, country, business type, department
 * and designation lists in turn. Each list comes over its own WCF channel, created on first read
 * of a lazy property and closed once its list arrives. Choosing a country loads that country's
 * cities. Every remote call is started with Begin, polled in a loop that pumps window messages
 * until it completes, then finished with End on the same channel. Saving validates the fields,
 * sends them with the member ID, and closes the form when the service returns a positive number.
 * The channel fields are shared by the lazy properties, their Faulted handlers (which abort and
 * clear them), and the cleanup done on save and on closing.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using TFControlsLibrary.ParentForms;

namespace ValteTra.Forms.Customers
{
    public partial class FrmAddCustomer : FrmAddStyle1
    {
        #region Private Fields
        /// <summary>
        /// Each channel field below starts null and is filled on the first read of its matching
        /// property. Setting a field back to null makes the next read create a fresh channel from
        /// the factory in Util.
        /// </summary>
        DaldaTra.CustomersManagement.Customers.ICustomersAsync m_CustomersProxy;
        DaldaTra.CustomersManagement.BusinessTypes.IBusinessTypesIAsync m_BusinessTypesProxy;
        DaldaTra.MembersManagement.IBusinessBranchesAsync m_BusinessBranches;
        DaldaTra.CustomersManagement.Countries.ICountriesAsync m_CountriesProxy;
        DaldaTra.CustomersManagement.Cities.ICitiesAsync m_CitiesProxy;
        DaldaTra.EmployeesManagement.Departments.IDepartmentsAsync m_DepartmentsProxy;
        DaldaTra.CustomersManagement.Designations.IDesignationsAsync m_DesignationsProxy;
        /// <summary>
        /// True while xAdd waits on the save call. The wait loop pumps messages, so without this
        /// flag a second Add click could start a second save.
        /// </summary>
        bool m_IsSaving;
        #endregion
        #region Constructor

        /// <summary>
        /// Initailize a new instance of FrmAddCustomer.
        /// </summary>
        /// <param name="lang">specifies InitialLanguageCode value.</param>
        /// <exception cref="Exception">Throws if client is not authorized to access this form.</exception>
        public FrmAddCustomer(string lang) : base(lang)
        {
            // The profile check runs before InitializeComponent, so an unauthorized caller gets
            // the exception and no controls are ever built.
            if (Util.MemberProfile != null)
            {
                InitializeComponent();
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        #endregion

        #region Wcf Client Proxies
        /// <summary>
        /// Lazily creates the customers channel. The Faulted subscription lets a broken channel
        /// remove itself, so later reads build a new channel instead of reusing one that can no
        /// longer carry calls.
        /// </summary>
        DaldaTra.CustomersManagement.Customers.ICustomersAsync xCustomersProxy
        {
            get
            {
                if (m_CustomersProxy == null)
                {
                    m_CustomersProxy = Util.CustomersFactory.CreateChannel();
                    ((ICommunicationObject)m_CustomersProxy).Faulted += xCustomersProxy_Faulted;
                }
                return m_CustomersProxy;
            }
        }

        /// <summary>
        /// A faulted WCF channel cannot be closed normally, so it is aborted instead. The handler
        /// is detached first and the field cleared, so the xCustomersProxy getter replaces the
        /// channel on next use.
        /// </summary>
        void xCustomersProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_CustomersProxy).Faulted -= xCustomersProxy_Faulted;
            ((ICommunicationObject)m_CustomersProxy).Abort();
            m_CustomersProxy = null;
        }
        /// <summary>
        /// Same lazy pattern as xCustomersProxy, for business types; xInializeForm closes and
        /// clears it after a single call.
        /// </summary>
        DaldaTra.CustomersManagement.BusinessTypes.IBusinessTypesIAsync xBusinessTypesProxy
        {
            get
            {
                if (m_BusinessTypesProxy == null)
                {
                    m_BusinessTypesProxy = Util.BusinessTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_BusinessTypesProxy).Faulted += xBusinessTypesProxy_Faulted;
                }
                return m_BusinessTypesProxy;
            }
        }

        /// <summary>
        /// Aborts the faulted channel passed as sender and clears the field, following the same
        /// steps as xCustomersProxy_Faulted.
        /// </summary>
        void xBusinessTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_BusinessTypesProxy).Faulted -= xBusinessTypesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_BusinessTypesProxy = null;
        }

        /// <summary>
        /// Lazy channel for the branch list, with FrmAddCustomer_Faulted as its fault handler. It
        /// is used once during xInializeForm and then closed.
        /// </summary>
        DaldaTra.MembersManagement.IBusinessBranchesAsync xBusinessBranches
        {
            get
            {
                if (m_BusinessBranches == null)
                {
                    m_BusinessBranches = Util.BusinessBranchesFactory.CreateChannel();
                    ((ICommunicationObject)m_BusinessBranches).Faulted += FrmAddCustomer_Faulted;
                }
                return m_BusinessBranches;
            }
        }

        void FrmAddCustomer_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_BusinessBranches).Faulted -= FrmAddCustomer_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_BusinessBranches = null;
        }
        /// <summary>
        /// Lazy countries channel, read once by xInializeForm and then closed and cleared.
        /// </summary>
        DaldaTra.CustomersManagement.Countries.ICountriesAsync xCountriesProxy
        {
            get
            {
                if (m_CountriesProxy == null)
                {
                    m_CountriesProxy = Util.CountriesFactory.CreateChannel();
                    ((ICommunicationObject)m_CountriesProxy).Faulted += m_CountriesProxy_Faulted;
                }

                return m_CountriesProxy;
            }
        }

        void m_CountriesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_CountriesProxy).Faulted -= m_CountriesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_CountriesProxy = null;
        }

        /// <summary>
        /// Lazy cities channel. Unlike the list channels, it stays open across country selections
        /// and is closed only after a successful save or when the form closes.
        /// </summary>
        DaldaTra.CustomersManagement.Cities.ICitiesAsync xCitiesProxy
        {
            get
            {
                if (m_CitiesProxy == null)
                {
                    m_CitiesProxy = Util.CitiesFactory.CreateChannel();
                    ((ICommunicationObject)m_CitiesProxy).Faulted += m_CitiesProxy_Faulted;
                }

                return m_CitiesProxy;
            }
        }

        /// <summary>
        /// Clearing the field here means the next country selection opens a new cities channel
        /// rather than failing on the faulted one.
        /// </summary>
        void m_CitiesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_CitiesProxy).Faulted -= m_CitiesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_CitiesProxy = null;
        }
        /// <summary>
        /// Lazy departments channel, closed and cleared by xInializeForm after its single call.
        /// </summary>
        DaldaTra.EmployeesManagement.Departments.IDepartmentsAsync xDepartmentsProxy
        {
            get
            {
                if (m_DepartmentsProxy == null)
                {
                    m_DepartmentsProxy = Util.DepartmentsFactory.CreateChannel();
                    ((ICommunicationObject)m_DepartmentsProxy).Faulted += m_DepartmentsProxy_Faulted;
                }

                return m_DepartmentsProxy;
            }
        }

        void m_DepartmentsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_DepartmentsProxy).Faulted -= m_DepartmentsProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_DepartmentsProxy = null;
        }

        /// <summary>
        /// Lazy designations channel, closed and cleared by xInializeForm after its single call.
        /// </summary>
        DaldaTra.CustomersManagement.Designations.IDesignationsAsync xDesignationsProxy
        {
            get
            {
                if (m_DesignationsProxy == null)
                {
                    m_DesignationsProxy = Util.DesignationsFactory.CreateChannel();
                    ((ICommunicationObject)m_DesignationsProxy).Faulted += m_DesignationsProxy_Faulted;
                }

                return m_DesignationsProxy;
            }
        }

        void m_DesignationsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_DesignationsProxy).Faulted -= m_DesignationsProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_DesignationsProxy = null;
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the lists in a fixed order: branches, genders, countries, business types,
        /// departments, designations. Each step has its own try/catch, so a failure is logged and
        /// shown on the status bar while the next list still loads. The processing indicator shown
        /// at the start is hidden only after the last step.
        /// </summary>
        void xInializeForm()
        {
            // The method touches controls, so when called from a non-UI thread it queues itself on
            // the UI thread and returns.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xInializeForm));
                return;
            }

            try
            {
                xShowProcessing();
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "branches"));
                // Begin starts the call without blocking. With a null callback and state,
                // completion is detected only by polling IsCompleted below.
                var asyncResult = xBusinessBranches.BeginGetBusinessBranchesList(true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    // DoEvents keeps the window repainting and responding while the call runs; the
                    // 5 ms sleep keeps the loop from busy-spinning between checks.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                // End must be called with the IAsyncResult from the matching Begin. It returns the
                // list, or rethrows a service error into the catch below.
                var branches = xBusinessBranches.EndGetBusinessBranchesList(asyncResult);
                // Items bind by Key and display DisplayValue, so SelectedValue later yields the
                // branch key that xIsValidForm checks and xAdd sends.
                comboBoxBranch.DataSource = branches;
                comboBoxBranch.DisplayMember = "DisplayValue";
                comboBoxBranch.ValueMember = "Key";

                var isAdmin = false;
                // Any role equal to "Administrator", in any letter case, makes the user an admin;
                // a null or empty role list leaves isAdmin false. For example, roles {"clerk",
                // "administrator"} give true.
                if (Util.MemberProfile.Roles != null && Util.MemberProfile.Roles.Length > 0)
                    foreach (var role in Util.MemberProfile.Roles)
                    {
                        if (role.Equals("Administrator", StringComparison.OrdinalIgnoreCase))
                            isAdmin = true;
                    }

                // A non-admin is pinned to their own branch: the combo selects their BranchID and
                // is disabled so it cannot be changed.
                if (!isAdmin)
                {
                    comboBoxBranch.SelectedValue = Util.MemberProfile.BranchID;
                    comboBoxBranch.Enabled = false;
                }

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "branches"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "branches"), ex.StackTrace));
            }
            finally
            {
                ((ICommunicationObject)xBusinessBranches).Close();
                // The finally block runs whether the call succeeded or not. After Close, the field
                // is cleared so any later read of xBusinessBranches creates a new channel.
                m_BusinessBranches = null;
            }

            try
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "genders"));

                // The first entry, with key "n", is a placeholder, and xIsValidForm rejects it.
                var genders = new DaldaTra.ClsListObject[]
                                     {new DaldaTra.ClsListObject("n","Select Gender"), 
                                      new DaldaTra.ClsListObject("m","Male"), 
                                      new DaldaTra.ClsListObject("f","Female")};

                // Gender options are built locally, so this step makes no remote call and has no
                // channel to close.
                comboBoxGender.DataSource = genders;
                comboBoxGender.DisplayMember = "DisplayValue";
                comboBoxGender.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "genders"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "genders"), ex.StackTrace));
            }

            try
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "countries"));
                var asyncResult = xCountriesProxy.BeginGetCountriesList(true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var countries = xCountriesProxy.EndGetCountriesList(asyncResult);
                // A separate copy of the country list is built for the company combo. Two combos
                // bound to the same array share one binding position, so choosing a country in one
                // would move the other. Copying element by element gives each combo its own list.
                var cmpCountries = new DaldaTra.ClsListObject[countries.Length];

                for (int i = 0; i < countries.Length; i++)
                {
                    cmpCountries[i] = new DaldaTra.ClsListObject(countries[i].Key, countries[i].DisplayValue);
                }


                // The customer combo keeps the array returned by the service, and the company
                // combo takes the copy.
                comboBoxCusCountry.DataSource = countries;
                comboBoxCusCountry.DisplayMember = "DisplayValue";
                comboBoxCusCountry.ValueMember = "Key";

                comboBoxCmpCountry.DataSource = cmpCountries;
                comboBoxCmpCountry.DisplayMember = "DisplayValue";
                comboBoxCmpCountry.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "countries"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "countries"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xCountriesProxy).Close();
                m_CountriesProxy = null;
            }

            try
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "business types"));
                // Business types, departments and designations below repeat the pattern used for
                // countries: begin, poll, end, bind, then close and clear the channel.
                var asyncResult = xBusinessTypesProxy.BeginGetBusinessTypeList(true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var businessTypes = xBusinessTypesProxy.EndGetBusinessTypeList(asyncResult);

                comboBoxCmpBusinessType.DataSource = businessTypes;
                comboBoxCmpBusinessType.DisplayMember = "DisplayValue";
                comboBoxCmpBusinessType.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "business types"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "business types"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xBusinessTypesProxy).Close();
                m_BusinessTypesProxy = null;
            }

            try
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "departments"));
                var asyncResult = xDepartmentsProxy.BeginGetDepartmentsList(true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var departments = xDepartmentsProxy.EndGetDepartmentsList(asyncResult);

                comboBoxCmpDepartment.DataSource = departments;
                comboBoxCmpDepartment.DisplayMember = "DisplayValue";
                comboBoxCmpDepartment.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "departments"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "departments"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xDepartmentsProxy).Close();
                m_DepartmentsProxy = null;
            }

            try
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "designations"));
                var asyncResult = xDesignationsProxy.BeginGetDesignationsList(true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var designations = xDesignationsProxy.EndGetDesignationsList(asyncResult);

                comboBoxCmpDesignation.DataSource = designations;
                comboBoxCmpDesignation.DisplayMember = "DisplayValue";
                comboBoxCmpDesignation.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "designations"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "designations"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xDesignationsProxy).Close();
                m_DesignationsProxy = null;
            }

            // Reached after all six steps whether each succeeded or failed, because every step
            // catches its own exceptions.
            xHideProcessing();
        }

        /// <summary>
        /// Checks required and optional fields, setting or clearing an error icon beside each
        /// control through xErrorProvider. It does not stop at the first problem, so every invalid
        /// field is marked in one pass, and the result is false if any check fails. An unexpected
        /// exception shows a message and returns whatever isValid held at that moment.
        /// </summary>
        bool xIsValidForm()
        {
            var isValid = true;

            try
            {
                // Text is trimmed before the length test, so an entry of only spaces counts as
                // empty.
                if (textBoxNIC.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxNIC, "Enter valid national ID.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(textBoxNIC, "");

                // Convert.ToString turns a null SelectedValue into an empty string, so having no
                // selection also fails here. A key of "NA", in any letter case, is rejected as
                // well.
                if (Convert.ToString(comboBoxBranch.SelectedValue).ToUpper().Equals("NA") || Convert.ToString(comboBoxBranch.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxBranch, "Select a branch to proceed.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxBranch, "");

                if (textBoxFirstName.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxFirstName, "Enter first name.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(textBoxFirstName, "");

                // Rejects the "Select Gender" placeholder, whose key is "n".
                if (Convert.ToString(comboBoxGender.SelectedValue) == "n")
                {
                    xErrorProvider.SetError(comboBoxGender, "Select gender.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxGender, "");

                // Phone, cell and email fields are optional and are validated only when they
                // contain non-space text.
                if (textBoxCusPhoneNo1.Text.Trim().Length > 0)
                {
                    if (!TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxCusPhoneNo1.Text))
                    {
                        xErrorProvider.SetError(textBoxCusPhoneNo1, "Enter valid phone number here.");
                        isValid = false;
                    }
                    else
                        xErrorProvider.SetError(textBoxCusPhoneNo1, "");
                }

                if (textBoxCusPhone2.Text.Trim().Length > 0)
                {
                    if (!TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxCusPhone2.Text))
                    {
                        xErrorProvider.SetError(textBoxCusPhone2, "Enter valid phone number here.");
                        isValid = false;
                    }
                    else
                        xErrorProvider.SetError(textBoxCusPhone2, "");
                }

                if (textBoxCusCellNo.Text.Trim().Length > 0)
                {
                    if (!TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxCusCellNo.Text))
                    {
                        xErrorProvider.SetError(textBoxCusCellNo, "Enter valid cell number here.");
                        isValid = false;
                    }
                    else
                        xErrorProvider.SetError(textBoxCusCellNo, "");
                }

                if (textBoxCusEmail.Text.Trim().Length > 0)
                {
                    if (!TFCommonLibrary.Validators.InputValidator.IsValidEmail(textBoxCusEmail.Text))
                    {
                        xErrorProvider.SetError(textBoxCusEmail, "Enter valid email address here.");
                        isValid = false;
                    }
                    else
                        xErrorProvider.SetError(textBoxCusEmail, "");
                }
                else
                    xErrorProvider.SetError(textBoxCusEmail, "");

                // Company fields are checked only when the corporate box is ticked. Of these, only
                // the company name is required.
                if (checkBoxCorporate.Checked)
                {
                    if (textBoxCmpName.Text.Trim().Length == 0)
                    {
                        xErrorProvider.SetError(textBoxCmpName, "Enter company name here.");
                        isValid = false;
                    }
                    else
                        xErrorProvider.SetError(textBoxCmpName, "");

                    if (textBoxCmpPhone1.Text.Trim().Length > 0)
                    {
                        if (!TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxCmpPhone1.Text))
                        {
                            xErrorProvider.SetError(textBoxCmpPhone1, "Enter valid company phone number here.");
                            isValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxCmpPhone1, "");
                    }

                    if (textBoxCmpPhone2.Text.Trim().Length > 0)
                    {
                        if (!TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxCmpPhone2.Text))
                        {
                            xErrorProvider.SetError(textBoxCmpPhone2, "Enter valid company phone number here.");
                            isValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxCmpPhone2, "");
                    }
                    else
                        xErrorProvider.SetError(textBoxCmpPhone2, "");

                    if (textBoxCmpEmail.Text.Trim().Length > 0)
                    {
                        if (!TFCommonLibrary.Validators.InputValidator.IsValidEmail(textBoxCmpEmail.Text))
                        {
                            xErrorProvider.SetError(textBoxCmpEmail, "Enter valid company email address here.");
                            isValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxCmpEmail, "");
                    }
                    else
                        xErrorProvider.SetError(textBoxCmpEmail, "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, ex.Message));
            }
            return isValid;
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Saves the customer. It guards against re-entry, validates, starts the remote add with
        /// every value trimmed, and waits while pumping messages. On a positive result it closes
        /// the form; otherwise it shows a failure message and stays open.
        /// </summary>
        protected override void xAdd()
        {
            // A repeated click processed by the wait loop's DoEvents reaches here and is ignored
            // until the current save ends.
            if (m_IsSaving)
                return;

            // The base implementation runs on every click that is not a re-entry, before
            // validation.
            base.xAdd();
            try
            {
                if (!xIsValidForm())
                    return;

                // Set only after validation passes. The finally block clears it on every exit,
                // including the early return above.
                m_IsSaving = true;

                xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);
                // Combo values go through Convert.ToString(...).Trim(), so an empty combo sends an
                // empty string. Company values are sent even when the corporate box is unchecked.
                // The member ID is the last argument before the null callback and state.
                var AddCustAsync = xCustomersProxy.BeginAddCustomer(Convert.ToString(comboBoxBranch.SelectedValue).Trim(),
                                                textBoxAccountNo.Text.Trim(),
                                                textBoxNIC.Text.Trim(),
                                                textBoxFirstName.Text.Trim(),
                                                textBoxLastName.Text.Trim(),
                                                Convert.ToString(comboBoxGender.SelectedValue).Trim(),
                                                textBoxFatherName.Text.Trim(),
                                                dateTimePickerDOB.Value,
                                                Convert.ToString(comboBoxCusCountry.SelectedValue).Trim(),
                                                Convert.ToString(comboBoxCusCity.SelectedValue).Trim(),
                                                textBoxCusAddress.Text.Trim(),
                                                textBoxCusPhoneNo1.Text.Trim(),
                                                textBoxCusPhone2.Text.Trim(),
                                                textBoxCusCellNo.Text.Trim(),
                                                textBoxCusEmail.Text.Trim(),
                                                checkBoxCorporate.Checked,
                                                textBoxCmpName.Text.Trim(),
                                                Convert.ToString(comboBoxCmpBusinessType.SelectedValue).Trim(),
                                                textBoxCmpAddress.Text.Trim(),
                                                Convert.ToString(comboBoxCmpCountry.SelectedValue).Trim(),
                                                Convert.ToString(comboBoxCmpCity.SelectedValue).Trim(),
                                                textBoxCmpPhone1.Text.Trim(),
                                                textBoxCmpPhone2.Text.Trim(),
                                                textBoxCmpEmail.Text.Trim(),
                                                Convert.ToString(comboBoxCmpDesignation.SelectedValue).Trim(),
                                                Convert.ToString(comboBoxCmpDepartment.SelectedValue).Trim(),
                                                textBoxSalesPerson.Text.Trim(),
                                                textBoxCmpSalesNote.Text.Trim(),
                                                textBoxCmpComments.Text.Trim(),
                                                Util.MemberProfile.MemberID,
                                                null, null);

                xPicBoxProcessing.Show();
                // Same polling wait as in xInializeForm. If the call faults, EndAddCustomer below
                // throws into the catch.
                while (!AddCustAsync.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xPicBoxProcessing.Hide();

                var result = xCustomersProxy.EndAddCustomer(AddCustAsync);
                // Any value above zero counts as success. Zero or a negative result falls through
                // to the failure message, and the form stays open for correction.
                if (result > 0)
                {
                    // Before the form closes, the cities channel is closed and the customers
                    // channel aborted. Each is first detached from its Faulted handler, and its
                    // field is then cleared.
                    if (m_CitiesProxy != null)
                    {
                        ((ICommunicationObject)m_CitiesProxy).Faulted -= m_CitiesProxy_Faulted;
                        ((ICommunicationObject)m_CitiesProxy).Close();
                        m_CitiesProxy = null;
                    }
                    if (m_CustomersProxy != null)
                    {
                        ((ICommunicationObject)m_CustomersProxy).Faulted -= xCustomersProxy_Faulted;
                        ((ICommunicationObject)m_CustomersProxy).Abort();
                        m_CustomersProxy = null;
                    }
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    // Close raises FormClosing, whose handler finds both fields already null and
                    // skips its own cleanup.
                    Close();
                }
                else
                {
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Validation, service and channel exceptions land here. The exception text is
                // shown to the user and the stack trace is logged.
                xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
            finally
            {
                m_IsSaving = false;
            }


        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// BeginInvoke queues xInializeForm to run after Load returns, so the form can appear
        /// before the lists start loading.
        /// </summary>
        void FrmAddCustomer_Load(object sender, EventArgs e)
        {
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xInializeForm));
        }

        /// <summary>
        /// Loads the cities of the chosen customer country into comboBoxCusCity.
        /// SelectionChangeCommitted fires only on a user's choice, not when data binding sets the
        /// selection, so no cities are fetched during form setup.
        /// </summary>
        private void comboBoxCusCountry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                var countryKey = Convert.ToString(comboBoxCusCountry.SelectedValue);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "cities"));

                // The cities channel is reused across selections and is not closed here.
                var asyncResult = xCitiesProxy.BeginGetCitiesListByCountry(countryKey, true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var cities = xCitiesProxy.EndGetCitiesListByCountry(asyncResult);

                comboBoxCusCity.DataSource = cities;
                comboBoxCusCity.DisplayMember = "DisplayValue";
                comboBoxCusCity.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                // Unlike the form setup steps, a failure here also shows a message box, and the
                // city combo keeps its previous list.
                MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "cities"), ex.Message));
            }
        }

        /// <summary>
        /// Mirrors comboBoxCusCountry_SelectionChangeCommitted for the company address, filling
        /// comboBoxCmpCity through the same cities channel.
        /// </summary>
        private void comboBoxCmpCountry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                var countryKey = Convert.ToString(comboBoxCmpCountry.SelectedValue);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "cities"));

                var asyncResult = xCitiesProxy.BeginGetCitiesListByCountry(countryKey, true, null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var cities = xCitiesProxy.EndGetCitiesListByCountry(asyncResult);

                comboBoxCmpCity.DataSource = cities;
                comboBoxCmpCity.DisplayMember = "DisplayValue";
                comboBoxCmpCity.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "cities"), ex.Message));
            }

        }

        /// <summary>
        /// Turns the company controls on or off together. Disabling also clears their error icons,
        /// so marks from an earlier validation do not stay beside controls the user cannot edit.
        /// </summary>
        private void xEnableCompanyDetails(bool enable)
        {
            textBoxCmpAddress.Enabled = enable;
            textBoxCmpEmail.Enabled = enable;
            textBoxCmpName.Enabled = enable;
            textBoxCmpPhone1.Enabled = enable;
            textBoxCmpPhone2.Enabled = enable;
            comboBoxCmpBusinessType.Enabled = enable;
            comboBoxCmpCity.Enabled = enable;
            comboBoxCmpCountry.Enabled = enable;
            comboBoxCmpDepartment.Enabled = enable;
            comboBoxCmpDesignation.Enabled = enable;

            if (!enable)
            {
                xErrorProvider.SetError(textBoxCmpAddress, "");
                xErrorProvider.SetError(textBoxCmpEmail, "");
                xErrorProvider.SetError(textBoxCmpName, "");
                xErrorProvider.SetError(textBoxCmpPhone1, "");
                xErrorProvider.SetError(textBoxCmpPhone2, "");
                xErrorProvider.SetError(comboBoxCmpBusinessType, "");
                xErrorProvider.SetError(comboBoxCmpCity, "");
                xErrorProvider.SetError(comboBoxCmpCountry, "");
                xErrorProvider.SetError(comboBoxCmpDepartment, "");
                xErrorProvider.SetError(comboBoxCmpDesignation, "");
            }
        }

        /// <summary>
        /// Click is raised after the check state has toggled, so Checked here is already the new
        /// value.
        /// </summary>
        private void checkBoxCorporate_Click(object sender, EventArgs e)
        {
            if (checkBoxCorporate.Checked)
            {
                xEnableCompanyDetails(true);
            }
            else
            {
                xEnableCompanyDetails(false);
            }
        }

        /// <summary>
        /// Releases the cities channel left open by country selections and any customers channel
        /// left by a save that did not succeed. The list channels were closed during xInializeForm.
        /// </summary>
        private void FrmAddCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_CitiesProxy != null)
            {
                ((ICommunicationObject)m_CitiesProxy).Faulted -= m_CitiesProxy_Faulted;
                ((ICommunicationObject)m_CitiesProxy).Close();
                m_CitiesProxy = null;
            }

            if (m_CustomersProxy != null)
            {
                ((ICommunicationObject)m_CustomersProxy).Faulted -= xCustomersProxy_Faulted;
                ((ICommunicationObject)m_CustomersProxy).Abort();
                m_CustomersProxy = null;
            }

            // Requests a full garbage collection after the channels are released.
            GC.Collect();
        }

        #endregion


    }
}
