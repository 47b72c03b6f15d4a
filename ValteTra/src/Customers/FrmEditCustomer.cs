/*
 * Edits one existing customer record through remote services. The constructor only builds the form
 * when a member profile is loaded, and it keeps the customer ID. On Load the form sets the
 * tooltips and runs xInializeForm, which fills the branch, gender, country, business type,
 * department and designation lists. Then it queues xLoadCustomer, which fetches the customer,
 * fills the city lists and copies every field into the controls. Later, xUpdate validates the
 * input and sends all fields back together with the ID and the stored TStamp. Each service is
 * reached through a lazily created channel that is dropped when it faults. Every service call is
 * awaited by polling on the UI thread.
 */
using TFCommonLibrary;
using System;
using System.Windows.Forms;
using static ValteTra.Util;
using TFControlsLibrary.Util;
using System.ServiceModel;
using TFCommonLibrary.Validators;
using DaldaTra.CustomersManagement.Customers;
using DaldaTra.CustomersManagement.Countries;
using TFCommonLibrary.Delegates;
using DaldaTra.CustomersManagement.Cities;
using DaldaTra.CustomersManagement.BusinessTypes;
using DaldaTra;
using DaldaTra.EmployeesManagement.Departments;
using DaldaTra.MembersManagement;
using DaldaTra.CustomersManagement.Designations;

namespace ValteTra.Forms.Customers
{
    public partial class FrmEditCustomer : TFControlsLibrary.ParentForms.FrmUpdateStyle1
    {
        /// <summary>
        /// The record as last fetched by xLoadCustomer. It stays null until a customer is found,
        /// and xUpdate reads its TStamp, so a load must come before any update.
        /// </summary>
        private Customer m_customer = null;
        /// <summary>
        /// The ID of the customer being edited. It holds -1 until the constructor stores the
        /// caller's value, and both the fetch and the update send it.
        /// </summary>
        private long m_customerID = -1L;
        /// <summary>
        /// Backing channel for the customers service. A null value means the next read of
        /// xCustomersProxy creates a fresh one.
        /// </summary>
        private ICustomersAsync m_CustomersProxy = null;
        private ICustomersAsync xCustomersProxy
        {
            get
            {
                if (this.m_CustomersProxy == null)
                {
                    // The channel comes from a shared factory. The Faulted handler is attached
                    // once, when the channel is created, so a broken channel clears itself and the
                    // following access builds a new one.
                    this.m_CustomersProxy = Util.Util.CustomersFactory.CreateChannel();
                    ((ICommunicationObject)this.m_CustomersProxy).Faulted += xCustomersProxy_Faulted;
                }
                return this.m_CustomersProxy;
            }
        }
        /// <summary>
        /// A faulted WCF channel cannot be used again, so it is aborted rather than closed.
        /// Clearing the field makes the lazy getter create a replacement.
        /// </summary>
        private void xCustomersProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_CustomersProxy = null;
        }
        private IBusinessTypesIAsync m_BusinessTypesProxy = null;
        /// <summary>
        /// Same lazy pattern as xCustomersProxy: the channel is created on first read and cleared
        /// by its Faulted handler. It is used only while the business type list loads.
        /// </summary>
        private IBusinessTypesIAsync xBusinessTypesProxy
        {
            get
            {
                if (this.m_BusinessTypesProxy == null)
                {
                    this.m_BusinessTypesProxy = Util.Util.BusinessTypesFactory.CreateChannel();
                    ((ICommunicationObject)this.m_BusinessTypesProxy).Faulted += xBusinessTypesProxy_Faulted;
                }
                return this.m_BusinessTypesProxy;
            }
        }
        private void xBusinessTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_BusinessTypesProxy = null;
        }
        private IBusinessBranchesAsync m_BusinessBranches = null;
        /// <summary>
        /// Lazy channel for the branch list. It is created on first read, and the
        /// FrmAddCustomer_Faulted handler clears it when it faults.
        /// </summary>
        private IBusinessBranchesAsync xBusinessBranches
        {
            get
            {
                if (this.m_BusinessBranches == null)
                {
                    this.m_BusinessBranches = Util.Util.BusinessBranchesFactory.CreateChannel();
                    ((ICommunicationObject)this.m_BusinessBranches).Faulted += FrmAddCustomer_Faulted;
                }
                return this.m_BusinessBranches;
            }
        }
        /// <summary>
        /// Aborts the faulted branch channel and clears the field, so the next read of
        /// xBusinessBranches creates a new channel.
        /// </summary>
        private void FrmAddCustomer_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_BusinessBranches = null;
        }
        private ICountriesAsync m_CountriesProxy = null;
        /// <summary>
        /// Lazy channel for the country list. xInializeForm closes it and nulls it once the list
        /// has been read.
        /// </summary>
        private ICountriesAsync xCountriesProxy
        {
            get
            {
                if (this.m_CountriesProxy == null)
                {
                    this.m_CountriesProxy = Util.Util.CountriesFactory.CreateChannel();
                    ((ICommunicationObject)this.m_CountriesProxy).Faulted += m_CountriesProxy_Faulted;
                }
                return this.m_CountriesProxy;
            }
        }
        private void m_CountriesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_CountriesProxy = null;
        }
        private ICitiesAsync m_CitiesProxy = null;
        /// <summary>
        /// Lazy channel for city lookups. Unlike most of the others, it stays open after use,
        /// because xLoadCustomer and both country handlers reuse it. It is closed after a
        /// successful save or when the form closes.
        /// </summary>
        private ICitiesAsync xCitiesProxy
        {
            get
            {
                if (this.m_CitiesProxy == null)
                {
                    this.m_CitiesProxy = Util.Util.CitiesFactory.CreateChannel();
                    ((ICommunicationObject)this.m_CitiesProxy).Faulted += m_CitiesProxy_Faulted;
                }
                return this.m_CitiesProxy;
            }
        }
        private void m_CitiesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_CitiesProxy = null;
        }
        private IDepartmentsAsync m_DepartmentsProxy = null;
        /// <summary>
        /// Lazy channel for the department list. Like the countries channel, it is closed and
        /// nulled right after xInializeForm uses it.
        /// </summary>
        private IDepartmentsAsync xDepartmentsProxy
        {
            get
            {
                if (this.m_DepartmentsProxy == null)
                {
                    this.m_DepartmentsProxy = Util.Util.DepartmentsFactory.CreateChannel();
                    ((ICommunicationObject)this.m_DepartmentsProxy).Faulted += m_DepartmentsProxy_Faulted;
                }
                return this.m_DepartmentsProxy;
            }
        }
        private void m_DepartmentsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_DepartmentsProxy = null;
        }
        private IDesignationsAsync m_DesignationsProxy = null;
        /// <summary>
        /// Lazy channel for the designation list. It is closed and nulled after its one use in
        /// xInializeForm.
        /// </summary>
        private IDesignationsAsync xDesignationsProxy
        {
            get
            {
                if (this.m_DesignationsProxy == null)
                {
                    this.m_DesignationsProxy = Util.Util.DesignationsFactory.CreateChannel();
                    ((ICommunicationObject)this.m_DesignationsProxy).Faulted += m_DesignationsProxy_Faulted;
                }
                return this.m_DesignationsProxy;
            }
        }
        private void m_DesignationsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            this.m_DesignationsProxy = null;
        }
        
        /// <summary>
        /// Builds the form for the customer with the given ID. The language string goes to the base
        /// form. No data is fetched here; that happens when the form loads.
        /// </summary>
        public FrmEditCustomer(string lang, long customerID)
            : base(lang)
        {
            // InitializeComponent runs only when a member profile is present. Without one, the
            // constructor throws the not-authorized message and no form is produced.
            if (Util.Util.MemberProfile != null)
            {
                this.InitializeComponent();
                m_customerID = customerID;
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        /// <summary>
        /// Sets the hover help text for each input. These strings replace any tooltip that the
        /// designer resources set, such as the one for the NIC box.
        /// </summary>
        private void xSetToolTips()
        {
            // The texts describe field limits, but xIsValidForm checks only some of them. For
            // example, it requires the NIC to be non-blank and does not check its digit count.
            xToolTip.SetToolTip(textBoxNIC, "(Required) - 13 digit National ID Card Number.");
            xToolTip.SetToolTip(textBoxAccountNo, "(Optional) - Account number for custom usage i.e. linking customer with account books.");
            xToolTip.SetToolTip(textBoxFirstName, "(Required) - Max 20 characters are allowed.");
            xToolTip.SetToolTip(textBoxLastName, "(Required) - Max 20 characters are allowed.");
            xToolTip.SetToolTip(textBoxFatherName, "(Required) - Max 50 characters are allowed.");
            xToolTip.SetToolTip(textBoxCusAddress, "(Required) - Max 255 characters are allowed.");
            xToolTip.SetToolTip(textBoxCusPhoneNo1, "(Required) - Maximum 15 digits are allowed.");
            xToolTip.SetToolTip(textBoxCusPhone2, "(Optional)");
            xToolTip.SetToolTip(textBoxCusCellNo, "(Required) - Maximum 15 digits are allowed.");
            xToolTip.SetToolTip(textBoxCusEmail, "(Optional) - Maximum 127 characters are allowed.");
            xToolTip.SetToolTip(textBoxCmpName, "(Required) - Maximum 50 characters are allowed.");
            xToolTip.SetToolTip(textBoxCmpPhone1, "(Required)");
            xToolTip.SetToolTip(textBoxCmpPhone2, "(Optional)");
            xToolTip.SetToolTip(textBoxCmpAddress, "(Required) - Maximum 250 characters are allowed.");
            xToolTip.SetToolTip(comboBoxCusCity, "(Required)");
            xToolTip.SetToolTip(textBoxCmpEmail, "(Optional)");
            xToolTip.SetToolTip(comboBoxCmpDesignation, "(Required)");
            xToolTip.SetToolTip(comboBoxCmpDepartment, "(Required)");
            xToolTip.SetToolTip(textBoxCmpComments, "(Required) - Maximum 255 characters are allowed.");
            xToolTip.SetToolTip(textBoxCmpSalesNote, "(Required) - Maximum 255 characters are allowed.");
            xToolTip.SetToolTip(comboBoxCmpBusinessType, "(Required)");
            xToolTip.SetToolTip(comboBoxCmpCity, "(Required)");
            xToolTip.SetToolTip(comboBoxCmpCountry, "(Required)");
            xToolTip.SetToolTip(textBoxSalesPerson, "(Optional)");
        }

        /// <summary>
        /// Checks the inputs and shows or clears an error icon on each checked control. It returns
        /// false if any check failed. All checks run, so every bad field is marked at once instead
        /// of stopping at the first one.
        /// </summary>
        private bool xIsValidForm()
        {
            // Starts true, and each failed check sets it to false; no check sets it back. If an
            // exception occurs, the method returns the flag as it stood at that moment.
            var procedure = true;
            try
            {
                // The NIC is only required to be non-blank after trimming. For example, "   "
                // fails and "123" passes.
                if (textBoxNIC.Text.Trim().Length == 0)
                {
                    this.xErrorProvider.SetError(this.textBoxNIC, "Enter valid national ID.");
                    procedure = false;
                }
                else
                {
                    this.xErrorProvider.SetError(this.textBoxNIC, ""); 
                }
                
                // Convert.ToString returns an empty string for a null SelectedValue, so an unbound
                // or empty branch list fails here. A key of "NA" in any letter case, such as "na",
                // also fails, because the value is uppercased before the comparison.
                if (Convert.ToString(comboBoxBranch.SelectedValue).ToUpper().Equals("NA") || Convert.ToString(comboBoxBranch.SelectedValue) == string.Empty)
                {
                    this.xErrorProvider.SetError(this.comboBoxBranch, "Select a branch to proceed.");
                    procedure = false;
                }
                else
                {
                    this.xErrorProvider.SetError(this.comboBoxBranch, "");
                }
                if (textBoxFirstName.Text.Trim().Length == 0)
                {
                    this.xErrorProvider.SetError(this.textBoxFirstName, "Enter first name.");
                    procedure = false;
                }
                else
                {
                    this.xErrorProvider.SetError(this.textBoxFirstName, "");
                }

                //Customer contact numbers
                if (textBoxCusPhoneNo1.Text.Trim().Length > 0)
                {
                    // Customer phone numbers are checked with InputValidator only when the trimmed
                    // text is non-blank. A blank field skips the check and leaves its error text
                    // unchanged.
                    if (!InputValidator.IsValidPhone(textBoxCusPhoneNo1.Text))
                    {
                        xErrorProvider.SetError(textBoxCusPhoneNo1, "Enter valid phone number here.");
                        procedure = false;
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCusPhoneNo1, "");
                    }
                }

                if (textBoxCusPhone2.Text.Trim().Length > 0)
                {
                    if (!InputValidator.IsValidPhone(textBoxCusPhone2.Text))
                    {
                        xErrorProvider.SetError(textBoxCusPhone2, "Enter valid phone number here.");
                        procedure = false;
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCusPhone2, "");
                    }
                }

                if (textBoxCusCellNo.Text.Trim().Length > 0)
                {
                    if (!InputValidator.IsValidPhone(textBoxCusCellNo.Text))
                    {
                        xErrorProvider.SetError(textBoxCusCellNo, "Enter valid cell number here.");
                        procedure = false;
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCusCellNo, "");
                    }
                }

                // Email is optional. A blank box clears its error, and a non-blank one must pass
                // InputValidator.IsValidEmail.
                if (textBoxCusEmail.Text.Trim().Length > 0)
                {
                    if (!InputValidator.IsValidEmail(textBoxCusEmail.Text))
                    {
                        xErrorProvider.SetError(textBoxCusEmail, "Enter valid email address here.");
                        procedure = false;
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCusEmail, "");
                    }
                }
                else
                {
                    this.xErrorProvider.SetError(this.textBoxCusEmail, "");
                }

                // Company fields are validated only for corporate customers. The name is required,
                // while the phones and email are checked only when filled. When the box is
                // unchecked, these rules are skipped entirely.
                if (checkBoxCorporate.Checked)
                {
                    if (textBoxCmpName.Text.Trim().Length == 0)
                    {
                        xErrorProvider.SetError(textBoxCmpName, "Enter company name here.");
                        procedure = false;
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCmpName, "");
                    }
                    
                    if (textBoxCmpPhone1.Text.Trim().Length > 0)
                    {
                        if (!InputValidator.IsValidPhone(textBoxCmpPhone1.Text))
                        {
                            xErrorProvider.SetError(textBoxCmpPhone1, "Enter valid company phone number here.");
                            procedure = false;
                        }
                        else
                        {
                            this.xErrorProvider.SetError(this.textBoxCmpPhone1, "");
                        }
                    }

                    if (textBoxCmpPhone2.Text.Trim().Length > 0)
                    {
                        if (!InputValidator.IsValidPhone(textBoxCmpPhone2.Text))
                        {
                            xErrorProvider.SetError(textBoxCmpPhone2, "Enter valid company phone number here.");
                            procedure = false;
                        }
                        else
                        {
                            this.xErrorProvider.SetError(this.textBoxCmpPhone2, "");
                        }
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCmpPhone2, "");
                    }

                    if (textBoxCmpEmail.Text.Trim().Length > 0)
                    {
                        if (!InputValidator.IsValidEmail(textBoxCmpEmail.Text))
                        {
                            xErrorProvider.SetError(textBoxCmpEmail, "Enter valid company email address here.");
                            procedure = false;
                        }
                        else
                        {
                            this.xErrorProvider.SetError(this.textBoxCmpEmail, "");
                        }
                    }
                    else
                    {
                        this.xErrorProvider.SetError(this.textBoxCmpEmail, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation shows a generic error box and logs the message
                // with a timestamp through the Enterprise Library logger.
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }

            return procedure;
        }

        /// <summary>
        /// Turns the company address, email, name, phone and company combo boxes on or off
        /// together. The sales person, sales note and comments boxes are left as they are.
        /// </summary>
        private void xEnableCompanyDetails(bool enable)
        {
            this.textBoxCmpAddress.Enabled = enable;
            this.textBoxCmpEmail.Enabled = enable;
            this.textBoxCmpName.Enabled = enable;
            this.textBoxCmpPhone1.Enabled = enable;
            this.textBoxCmpPhone2.Enabled = enable;

            this.comboBoxCmpBusinessType.Enabled = enable;
            this.comboBoxCmpCity.Enabled = enable;
            this.comboBoxCmpCountry.Enabled = enable;
            this.comboBoxCmpDepartment.Enabled = enable;
            this.comboBoxCmpDesignation.Enabled = enable;

            // When the company section is disabled, its error icons are cleared, so marks from an
            // earlier validation do not stay next to inputs the user cannot change.
            if (!enable)
            {
                this.xErrorProvider.SetError(textBoxCmpAddress, "");
                this.xErrorProvider.SetError(textBoxCmpEmail, "");
                this.xErrorProvider.SetError(textBoxCmpName, "");
                this.xErrorProvider.SetError(textBoxCmpPhone1, "");
                this.xErrorProvider.SetError(textBoxCmpPhone2, "");

                this.xErrorProvider.SetError(comboBoxCmpBusinessType, "");
                this.xErrorProvider.SetError(comboBoxCmpCity, "");
                this.xErrorProvider.SetError(comboBoxCmpCountry, "");
                this.xErrorProvider.SetError(comboBoxCmpDepartment, "");
                this.xErrorProvider.SetError(comboBoxCmpDesignation, "");
            }
        }

        /// <summary>
        /// Fills every lookup list except the city lists. Each list has its own try block, so one
        /// failing service only logs a status and the remaining lists still load. It must finish
        /// before xLoadCustomer sets SelectedValue, because a combo box can only select a key that
        /// exists in its bound list.
        /// </summary>
        private void xInializeForm()
        {
            // Called from a worker thread, it reposts itself to the UI thread and returns at once,
            // because the controls may only be touched on the thread that created them.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(xInializeForm));
                return;
            }

            try
            {
                // xShowProcessing here and xHideProcessing at the end bracket the whole load. Each
                // failed section is caught inside, so the hide call at the end is reached.
                xShowProcessing();
                //Populating branches
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "branches"));

                // The true argument is passed to the service call unchanged. The same argument is
                // used for the other list requests.
                IAsyncResult r = xBusinessBranches.BeginGetBusinessBranchesList(true, null, null);
                // Waits for the async call without blocking the message loop. DoEvents lets the
                // form paint and handle input, and the 5 ms sleep stops the loop from spinning at
                // full CPU. Other event handlers can therefore run during the wait. The same loop
                // appears after every service call in this form.
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                // End* returns the result or throws any service or communication error. The catch
                // below turns that into a status message and a log entry.
                ClsListObject[] branches = xBusinessBranches.EndGetBusinessBranchesList(r);

                // Each list binds Key as the value and DisplayValue as the text. Later code reads
                // and sets keys through SelectedValue.
                comboBoxBranch.DataSource = branches;
                comboBoxBranch.DisplayMember = "DisplayValue";
                comboBoxBranch.ValueMember = "Key";

                // The user counts as an administrator if any role equals "Administrator", ignoring
                // case. A null or empty role array means no administrator rights.
                bool admin = false;
                if (ValteTra.Util.Util.MemberProfile.Roles != null && ValteTra.Util.Util.MemberProfile.Roles.Length > 0)
                {
                    foreach (string role in ValteTra.Util.Util.MemberProfile.Roles)
                    {
                        if (role.Equals("Administrator", StringComparison.OrdinalIgnoreCase))
                        {
                            admin = true;
                        }
                    }
                }

                // Non-administrators cannot change the branch. The combo box keeps whatever branch
                // xLoadCustomer selects from the stored record.
                if (!admin)
                {
                    comboBoxBranch.Enabled = false;
                }

                //End populating branches
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "branches"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "branches"), ex.StackTrace));
            }
            finally
            {
                ((ICommunicationObject)this.xBusinessBranches).Close();
                // The branch channel is closed in finally whether the load worked or not. Nulling
                // the field means any later access opens a new channel.
                m_BusinessBranches = null;
            }

            //gender
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "genders"));
                // The gender list is built locally with no service call. The keys are "n", "m" and
                // "f", and "n" is the "Select Gender" placeholder.
                ClsListObject[] genders = new ClsListObject[3];
                // Because "n" comes first, a freshly bound list shows the placeholder. A
                // customer's Sex value later selects the matching key.
                genders[0] = new ClsListObject("n", "Select Gender");
                genders[1] = new ClsListObject("m", "Male");
                genders[2] = new ClsListObject("f", "Female");

                comboBoxGender.DataSource = genders;
                comboBoxGender.DisplayMember = "DisplayValue";
                comboBoxGender.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "genders"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "genders"), ex.StackTrace));
            }

            //End gender

            //countries
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "countries"));
                // One country list from the service feeds both the customer and the company
                // country boxes.
                IAsyncResult r = xCountriesProxy.BeginGetCountriesList(true, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var clsObj = xCountriesProxy.EndGetCountriesList(r);
                // A second array holding copies of the same entries. Two combo boxes bound to the
                // same array share one currency manager, so picking a country in one would also
                // move the other; separate arrays keep the two selections independent.
                ClsListObject[] clsObj2 = new ClsListObject[clsObj.Length];
                for (int i = 0; i < clsObj.Length; i++)
                {
                    clsObj2[i] = new ClsListObject(clsObj[i].Key, clsObj[i].DisplayValue);
                } 

                // The customer box gets the array the service returned, and the company box gets
                // the copy.
                comboBoxCusCountry.DataSource = clsObj;
                comboBoxCusCountry.DisplayMember = "DisplayValue";
                comboBoxCusCountry.ValueMember = "Key";

                comboBoxCmpCountry.DataSource = clsObj2;
                comboBoxCmpCountry.DisplayMember = "DisplayValue";
                comboBoxCmpCountry.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "countries"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "countries"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)this.xCountriesProxy).Close();
                // The countries channel is closed and cleared here, so it is used only once.
                m_CountriesProxy = null;
            }

            //end countries

            //business type
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "business types"));
                // Business types, departments and designations follow the same steps as countries:
                // request, poll, bind, then close and clear the channel in finally.
                IAsyncResult r = xBusinessTypesProxy.BeginGetBusinessTypeList(true, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var businessTypes = xBusinessTypesProxy.EndGetBusinessTypeList(r);

                comboBoxCmpBusinessType.DataSource = businessTypes;
                comboBoxCmpBusinessType.DisplayMember = "DisplayValue";
                comboBoxCmpBusinessType.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "business types"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "business types"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)this.xBusinessTypesProxy).Close();
                m_BusinessTypesProxy = null;
            }
            //end business type

            //departments
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "departments"));
                // Departments feed the company department box.
                IAsyncResult r = xDepartmentsProxy.BeginGetDepartmentsList(true, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var departments = xDepartmentsProxy.EndGetDepartmentsList(r);

                comboBoxCmpDepartment.DataSource = departments;
                comboBoxCmpDepartment.DisplayMember = "DisplayValue";
                comboBoxCmpDepartment.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "departments"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "departments"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)this.xDepartmentsProxy).Close();
                this.m_DepartmentsProxy = null;
            }
            //end departments

            //designations
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "designations"));
                // Designations feed the company designation box. It is the last list loaded before
                // the processing indicator is hidden.
                IAsyncResult r = xDesignationsProxy.BeginGetDesignationsList(true, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var designations = xDesignationsProxy.EndGetDesignationsList(r);

                comboBoxCmpDesignation.DataSource = designations;
                comboBoxCmpDesignation.DisplayMember = "DisplayValue";
                comboBoxCmpDesignation.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "designations"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "designations"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)this.xDesignationsProxy).Close();
                m_DesignationsProxy = null;
            }
            //end designations
            
            xHideProcessing();
        }

        /// <summary>
        /// Saves the edited customer. It first runs the base update step, then validates, and sends
        /// only when every check passes. On success it releases the channels and closes the form;
        /// on a zero result it stays open with a failure message.
        /// </summary>
        protected override void xUpdate()
        {
            try
            {
                // The base form's update step runs before validation, even when validation later
                // fails.
                base.xUpdate();
                if (xIsValidForm())
                {
                    xSetStatus(StandardMessages.Saving);

                    // Sends every field trimmed, in the fixed argument order of
                    // BeginUpdateCustomer. Combo values go through Convert.ToString, so a null
                    // selection is sent as an empty string. The member ID, the customer ID and the
                    // TStamp from the loaded record come last.
                    IAsyncResult r = xCustomersProxy.BeginUpdateCustomer(Convert.ToString(comboBoxBranch.SelectedValue).Trim(), textBoxAccountNo.Text.Trim(),
                        textBoxNIC.Text.Trim(), textBoxFirstName.Text.Trim(), textBoxLastName.Text.Trim(), Convert.ToString(comboBoxGender.SelectedValue).Trim(),
                        textBoxFatherName.Text.Trim(), dateTimePickerDOB.Value,
                        Convert.ToString(comboBoxCusCountry.SelectedValue).Trim(), Convert.ToString(comboBoxCusCity.SelectedValue).Trim(), textBoxCusAddress.Text.Trim(),
                        textBoxCusPhoneNo1.Text.Trim(), textBoxCusPhone2.Text.Trim(), textBoxCusCellNo.Text.Trim(), textBoxCusEmail.Text.Trim(), 
                        checkBoxCorporate.Checked, textBoxCmpName.Text.Trim(), Convert.ToString(comboBoxCmpBusinessType.SelectedValue).Trim(),
                        textBoxCmpAddress.Text.Trim(), Convert.ToString(comboBoxCmpCountry.SelectedValue).Trim(), Convert.ToString(comboBoxCmpCity.SelectedValue).Trim(),
                        textBoxCmpPhone1.Text.Trim(), textBoxCmpPhone2.Text.Trim(), textBoxCmpEmail.Text.Trim(), Convert.ToString(comboBoxCmpDesignation.SelectedValue).Trim(),
                        Convert.ToString(comboBoxCmpDepartment.SelectedValue).Trim(), textBoxSalesPerson.Text.Trim(), textBoxCmpSalesNote.Text.Trim(),
                        textBoxCmpComments.Text.Trim(), Util.Util.MemberProfile.MemberID, m_customerID, m_customer.TStamp, null, null);

                    // xPicBoxProcessing stays visible only while the polling loop waits for the
                    // save to finish.
                    xPicBoxProcessing.Show();
                    while (!r.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Hide();
                    // A result greater than zero is taken as success. Zero or a negative value
                    // shows the short failure message and leaves the form open for another try.
                    if (xCustomersProxy.EndUpdateCustomer(r) > 0)
                    {
                        // Before the form closes, the cities channel is unhooked from its Faulted
                        // handler and then closed. This stops the handler from running on a
                        // channel that is being shut down.
                        if (this.m_CitiesProxy != null)
                        {
                            ((ICommunicationObject)this.m_CitiesProxy).Faulted -= m_CitiesProxy_Faulted;
                            ((ICommunicationObject)this.m_CitiesProxy).Close();
                            m_CitiesProxy = null;
                        }
                        // The customers channel is unhooked and then aborted instead of closed.
                        // Nulling both fields means FormClosing finds nothing left to release.
                        if (this.m_CustomersProxy != null)
                        {
                            ((ICommunicationObject)this.m_CustomersProxy).Faulted -= xCustomersProxy_Faulted;
                            ((ICommunicationObject)this.m_CustomersProxy).Abort();
                            m_CustomersProxy = null;
                        }
                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.None);
                        // Closing raises FrmEditCustomer_FormClosing. Both channel fields are
                        // already null at this point, so that handler skips them.
                        this.Close();
                    }
                    else
                    {
                        // Only the status bar and a message box report the failure. The entered
                        // data stays in the controls.
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToSave, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now, StandardMessages.FailedToSave, ex.Message));
            }
        }

        /// <summary>
        /// Fetches the customer by m_customerID and copies the record into the controls. Before any
        /// city is selected, it loads the city lists for the customer's country and for the
        /// company's country, so each SelectedValue has a matching key.
        /// </summary>
        private void xLoadCustomer()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(xLoadCustomer));
                return;
            }

            try
            {
                // Uses the customers channel, which stays open afterwards for the later xUpdate
                // call.
                IAsyncResult r = xCustomersProxy.BeginGetCustomer(m_customerID, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                Customer customer = xCustomersProxy.EndGetCustomer(r);
                // A null result shows a warning and fills nothing. m_customer then stays null, and
                // the form has no record to update.
                if (customer != null)
                {
                    // The record is stored so that xUpdate can send back its TStamp. The
                    // customer's city list is then fetched by the record's CountryID.
                    m_customer = customer;
                    //Get Cities
                    IAsyncResult r1 = xCitiesProxy.BeginGetCitiesListByCountry(customer.CountryID, true, null, null);
                    xSetStatus("Loading customer cities ...");
                    while (!r1.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    // The city list must be bound before CityID is set further down. Otherwise the
                    // combo box would have no matching key to select.
                    ClsListObject[] clso1 = xCitiesProxy.EndGetCitiesListByCountry(r1);
                    //custmer address city
                    comboBoxCusCity.DataSource = clso1;
                    comboBoxCusCity.DisplayMember = "DisplayValue";
                    comboBoxCusCity.ValueMember = "Key";
                    // The company city list is loaded only when CompanyCountryID is non-blank
                    // after trimming. Otherwise comboBoxCmpCity keeps whatever list it had, and
                    // selecting CompanyCityID finds no match.
                    xSetStatus("Ready.");
                    
                    //If corporate. load company city
                    if (customer.CompanyCountryID.Trim().Length > 0)
                    {
                        //Company Country cities
                        IAsyncResult r11 = xCitiesProxy.BeginGetCitiesListByCountry(customer.CompanyCountryID, true, null, null);
                        xSetStatus("Loading company cities ...");
                        while (!r11.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        ClsListObject[] clso11 = xCitiesProxy.EndGetCitiesListByCountry(r11);
                        //company details address city
                        comboBoxCmpCity.DataSource = clso11;
                        comboBoxCmpCity.DisplayMember = "DisplayValue";
                        comboBoxCmpCity.ValueMember = "Key";
                        xSetStatus("Ready.");
                    }

                    //Personal
                    textBoxNIC.Text = customer.NIC;
                    // Combo boxes are filled through SelectedValue, which picks the list entry
                    // whose Key equals the stored ID. This works because xInializeForm has already
                    // bound those lists.
                    textBoxAccountNo.Text = customer.AccountID;
                    // The branch is selected even when the box is disabled for non-administrators,
                    // so the stored branch is the one sent back on save.
                    comboBoxBranch.SelectedValue = customer.BranchID;
                    textBoxFirstName.Text = customer.FirstName;
                    textBoxLastName.Text = customer.LastName;
                    textBoxFatherName.Text = customer.FatherName;
                    dateTimePickerDOB.Value = customer.DOB;
                    // Sex selects one of the local gender keys "n", "m" or "f".
                    comboBoxGender.SelectedValue = customer.Sex;
                    textBoxCusAddress.Text = customer.Address;
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted, which
                    // fires only on user changes. So the city list loaded above is not replaced
                    // here.
                    comboBoxCusCountry.SelectedValue = customer.CountryID;
                    comboBoxCusCity.SelectedValue = customer.CityID;
                    textBoxCusPhoneNo1.Text = customer.ContactNo1;
                    textBoxCusPhone2.Text = customer.ContactNo2;
                    textBoxCusCellNo.Text = customer.CellNo;
                    textBoxCusEmail.Text = customer.Email;
                    //Corporate Customer Details
                    checkBoxCorporate.Checked = customer.IsCorporate;
                    // Setting Checked in code does not raise the Click event.
                    // xEnableCompanyDetails is therefore called directly to match the company
                    // section to the stored flag.
                    xEnableCompanyDetails(checkBoxCorporate.Checked);//enable or disable company details

                    textBoxCmpName.Text = customer.CompanyName;
                    comboBoxCmpBusinessType.SelectedValue = customer.BusinessTypeID;
                    textBoxCmpAddress.Text = customer.CompanyAddress;

                    // As with the customer country, this selection does not trigger the company
                    // city reload. comboBoxCmpCity already holds the list loaded above.
                    comboBoxCmpCountry.SelectedValue = customer.CompanyCountryID;
                    comboBoxCmpCity.SelectedValue = customer.CompanyCityID;

                    textBoxCmpPhone1.Text = customer.CompanyContact1;
                    textBoxCmpPhone2.Text = customer.CompanyContact2;
                    textBoxCmpEmail.Text = customer.CompanyEmail;
                    comboBoxCmpDepartment.SelectedValue = customer.DepartmentID;
                    comboBoxCmpDesignation.SelectedValue = customer.DesignationID;
                    textBoxSalesPerson.Text = customer.SalesPersonalID;
                    textBoxCmpSalesNote.Text = customer.SalesNote;
                    textBoxCmpComments.Text = customer.Comments;
                }
                else
                {
                    // The record was not found, so the fields stay as xInializeForm left them.
                    MessageBox.Show("Not a valid customer or customer does not exist.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any service or binding error is reported in a message box and in the status bar,
                // and the stack trace is logged.
                MessageBox.Show(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "customer"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "customer"));

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "customer"), ex.StackTrace));
            }
        }

        /// <summary>
        /// Sets the tooltips, then runs the list loading and the customer load on the UI thread, in
        /// that order, so that every list is bound before the record's values are selected.
        /// </summary>
        private void FrmEditCustomer_Load(object sender, EventArgs e)
        {
            //Sets tooptip for each field
            xSetToolTips();

            // BeginInvoke on the form's own thread only queues xInializeForm. The polling loop
            // lets the message loop run that queued call, and Load waits until it has finished.
            IAsyncResult r = this.BeginInvoke(new dlg_ZeroParamDelgate(xInializeForm));
            while (!r.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            // Completes the queued call, so the customer load below never starts before the lists
            // are bound.
            this.EndInvoke(r);
            try
            { 
                // Queues xLoadCustomer, which runs after Load returns, when the message loop
                // processes it. This try only covers the queuing itself.
                this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadCustomer));
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "designations"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "designations"));

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "designations"), ex.Message));
            }
        }

        /// <summary>
        /// When the user commits a new customer country, the customer city list is replaced with
        /// that country's cities. The previous city choice goes away with the old list.
        /// </summary>
        private void comboBoxCusCountry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToString gives an empty string for a null selection, and that empty ID
                // is still sent to the cities service.
                string countryID = Convert.ToString(comboBoxCusCountry.SelectedValue);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "cities")); 
                IAsyncResult r = xCitiesProxy.BeginGetCitiesListByCountry(countryID, true, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var cities = xCitiesProxy.EndGetCitiesListByCountry(r);

                // Binding a new array replaces the whole list. The cities channel stays open for
                // later lookups.
                comboBoxCusCity.DataSource = cities;
                comboBoxCusCity.DisplayMember = "DisplayValue";
                comboBoxCusCity.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"));

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "cities"), ex.Message));
            }
        }

        /// <summary>
        /// Does for the company country and comboBoxCmpCity what the customer country handler does,
        /// using the same cities channel.
        /// </summary>
        private void comboBoxCmpCountry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string countryID = Convert.ToString(comboBoxCmpCountry.SelectedValue);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "cities"));
                IAsyncResult r = xCitiesProxy.BeginGetCitiesListByCountry(countryID, true, null, null);
                while (!r.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                var cities = xCitiesProxy.EndGetCitiesListByCountry(r);

                comboBoxCmpCity.DataSource = cities;
                comboBoxCmpCity.DisplayMember = "DisplayValue";
                comboBoxCmpCity.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"));

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format(
                    "{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "cities"), ex.Message));
            }
        }

        /// <summary>
        /// For a CheckBox, Click is raised after Checked has toggled, so Checked already holds the
        /// new state. The company section is switched to match it.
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
        /// Releases the two channels that stay open across the form's life, cities and customers.
        /// Each is unhooked from its Faulted handler first. The one-shot lookup channels were
        /// already closed in xInializeForm.
        /// </summary>
        private void FrmEditCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The cities channel is closed normally. It is null if a successful save already
            // released it or if no city lookup ever ran.
            if (this.m_CitiesProxy != null)
            {
                ((ICommunicationObject)this.m_CitiesProxy).Faulted -= m_CitiesProxy_Faulted;
                ((ICommunicationObject)this.m_CitiesProxy).Close();
                m_CitiesProxy = null;
            }
            // The customers channel is aborted rather than closed, the same way as in xUpdate
            // after a successful save.
            if (this.m_CustomersProxy != null)
            {
                ((ICommunicationObject)this.m_CustomersProxy).Faulted -= xCustomersProxy_Faulted;
                ((ICommunicationObject)this.m_CustomersProxy).Abort();
                m_CustomersProxy = null;
            }

            // Forces a garbage collection once the channel references have been dropped.
            GC.Collect();
        }
    }
}
