/*
 * Dialog that lets the signed-in member check a vehicle's normal or emergency pin code against the
 * remote vehicles service. The constructor needs a member profile and records the vehicle ID and
 * registration number, which later calls send along. Each verify button checks the "pincodes"
 * right and rejects a blank box. It then starts an asynchronous call on a lazily created channel,
 * pumps UI messages until the call completes, and shows the result. If the channel faults, it is
 * discarded, and the next proxy access creates a new one.
 */
using System;
using System.Windows.Forms;
using DaldaTra.VehiclesManagement.Vehicles;
using System.Threading;
using static ValteTra.Util;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using System.ServiceModel;

namespace ValteTra.Forms.Miscllaneous
{
    public partial class FrmVerifyCredentials : FrmStyle1
    {
        /// <summary>
        /// Stays -1 unless the constructor runs to completion; it is sent with every verification
        /// request.
        /// </summary>
        private long m_VehicleID = -1;
        private string m_RegNo;

        /// <summary>
        /// Throws before InitializeComponent when no member profile exists, so callers must be
        /// ready to catch an exception instead of getting a form.
        /// </summary>
        public FrmVerifyCredentials(string lang, long vehicleID, string regNo)
            : base(lang)
        {
            if (Util.Util.MemberProfile != null)
            {
                this.m_VehicleID = vehicleID;
                this.m_RegNo = regNo;

                InitializeComponent();
                // For example, regNo "AB123" with vehicleID 42 displays "AB123 (42)".
                this.labelVehicleIDRegNo.Text = string.Format("{0} ({1})",
                    this.m_RegNo, this.m_VehicleID);
            }
            else 
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }

        protected IVehiclesAsync m_VehiclesProxy;
        /// <summary>
        /// On first read, creates a channel from the shared factory and subscribes to its Faulted
        /// event; the setter stores a value without subscribing.
        /// </summary>
        protected IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (this.m_VehiclesProxy == null)
                {
                    this.m_VehiclesProxy = Util.Util.VehiclesFactory.CreateChannel();
                    ((ICommunicationObject)this.m_VehiclesProxy).Faulted += new EventHandler(m_VehiclesProxy_Faulted);
                }

                return this.m_VehiclesProxy;
            }
            set { this.m_VehiclesProxy = value; }
        }

        /// <summary>
        /// Unsubscribes, aborts the faulted channel and clears the field, so the next
        /// xVehiclesProxy read builds a fresh channel.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);

            ((ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Verifies the normal pin code for this form's vehicle on behalf of the current member.
        /// </summary>
        private void buttonVerifyPinCode_Click(object sender, EventArgs e)
        {
            if (Util.Util.MemberProfile.HashRight("pincodes"))
            {
                try
                {
                    // Whitespace-only input counts as empty and never reaches the service, though
                    // the untrimmed text is what gets sent otherwise.
                    if (this.textBoxPinCode.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Pin-Code is not valid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // No callback or state is passed; completion is detected by polling the
                        // returned IAsyncResult.
                        IAsyncResult ret = this.xVehiclesProxy.BeginVerifyPinCode(this.textBoxPinCode.Text,
                            this.m_VehicleID, Util.Util.MemberProfile.MemberID, null, null);
                        this.xShowProcessing();
                        // Keeps the dialog repainting and responsive by processing messages,
                        // sleeping 5 ms per pass, until the service call finishes.
                        while (!ret.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }
                        
                        // Collects the boolean result; a service or communication error is
                        // rethrown here and handled by the catch below.
                        if (this.xVehiclesProxy.EndVerifyPinCode(ret))
                        {
                            MessageBox.Show("Pin-Code verified successfully.", 
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Pin-Code is not valid.", 
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows the standard failure text followed by the exception message, then logs
                    // the exception.
                    MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToValidateShortMsg, ex.Message),
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Util.Util.Log("Failed to verify pin-code.", ex);
                }

                // Reached after a success, a rejection, empty input or an exception, so it also
                // runs when the processing indicator was never shown.
                this.xHideProcessing();
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same flow as the normal pin check, but calls the emergency pin operation with the
        /// emergency text box.
        /// </summary>
        private void buttonVerifyEmgPinCode_Click(object sender, EventArgs e)
        {
            if (Util.Util.MemberProfile.HashRight("pincodes"))
            {
                try
                {
                    // Blank or whitespace-only input is rejected locally with the same message
                    // used for a failed check.
                    if (this.textBoxEmgPinCode.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Pin-Code (Emergency) is not valid.", 
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        IAsyncResult ret = this.xVehiclesProxy.BeginVerifyEmgPinCode(this.textBoxEmgPinCode.Text,
                            this.m_VehicleID, Util.Util.MemberProfile.MemberID, null, null);
                        this.xShowProcessing();
                        // Polls every 5 ms while pumping messages, so other controls can still
                        // raise events while the request is pending.
                        while (!ret.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        if (this.xVehiclesProxy.EndVerifyEmgPinCode(ret))
                        {
                            MessageBox.Show("Pin-Code (Emergency) verified successfully.", 
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Pin-Code (Emergency) is not valid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToValidateShortMsg, ex.Message),
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Util.Util.Log("Failed to verify pin-code (Emergency).", ex);
                }

                this.xHideProcessing();
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
