/*
 * Lets a user with the "texting" right queue one SMS to a typed cell number through a service
 * channel. The SmsSentProxy property creates the channel on first read and caches it in
 * m_SmsSentProxy; a Faulted handler aborts a broken channel and clears the cache so the next read
 * builds a new one. Once both inputs pass validation, the send handler closes the channel and then
 * the form, whether the user confirms, declines, succeeds or fails.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using TFCommonLibrary.Validators;
using TFControlsLibrary.Util;
using DaldaTra.SmsLogs;

namespace ValteTra.Forms.Miscllaneous
{
    public partial class FrmAnonymousSMS : TFControlsLibrary.ParentForms.FrmStyle1
    {
        #region Variables
        /// <summary>
        /// Null means no live channel; the next read of SmsSentProxy creates one.
        /// </summary>
        protected ISmsSentLogAsync m_SmsSentProxy = null;
        #endregion

        #region Constructors
        public FrmAnonymousSMS(string lang, string cellNo, string message) : base(lang)
        {
            // Throws before any controls are built, so the form cannot be shown without a member
            // profile.
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);


            InitializeComponent();
            textBoxCellNo.Text = cellNo;
            textBoxSMS.Text = message;
        }
        #endregion

        #region Properties
        protected ISmsSentLogAsync SmsSentProxy
        {
            get 
            { 
                // Subscribing to Faulted here ties every created channel to the handler that
                // discards it.
                if(m_SmsSentProxy == null)
                {
                    m_SmsSentProxy = Util.SmsSentLogFactory.CreateChannel();
                    ((ICommunicationObject)m_SmsSentProxy).Faulted += m_SmsSentProxy_Faulted;
                }

                return m_SmsSentProxy;
            }

            set
            { 
                this.m_SmsSentProxy = value;
            }
        }

        /// <summary>
        /// Aborts rather than closes, because a faulted channel cannot be closed normally; clearing
        /// the field makes the getter create a fresh channel.
        /// </summary>
        protected virtual void m_SmsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_SmsSentProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_SmsSentProxy = null;
        }
        #endregion

        #region Methods
        private void buttonSendSMS_Click(object sender, EventArgs e)
        {
            // Without the right, only a warning is shown and the form stays open.
            if (Util.MemberProfile.HashRight("texting"))
            {
                // Validation failures warn and return before the try block, so the form stays open
                // for correction.
                if (!InputValidator.IsValidIntSimNo(textBoxCellNo.Text))
                {
                    MessageBox.Show("Cell number is invalid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    xSetStatus("Cell number is invalid.");
                    return;
                }

                // Whitespace-only text counts as empty: "   " trims to length 0.
                if (textBoxSMS.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Can not send empty SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    xSetStatus("Can not send empty SMS.");
                    return;
                }

                try
                {
                    // Only Yes sends; No or Cancel skip to the finally block, which still closes
                    // the form.
                    if (MessageBox.Show("Are you sure to send this SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.xShowProcessing();

                        // The cell number and message are passed untrimmed, exactly as typed.
                        IAsyncResult iar = this.SmsSentProxy.BeginQueueSMS(textBoxCellNo.Text, textBoxSMS.Text, null, null, "LOW", Util.MemberProfile.MemberID, null, null, null);
                        // The callback is null, so completion is seen only by this loop, which
                        // polls every 5 ms on the UI thread and blocks repainting until the call
                        // finishes.
                        while (!iar.IsCompleted)
                        {
                            System.Threading.Thread.Sleep(5);
                        }

                        // Exceptions thrown by EndQueueSMS land in the catch below, alongside
                        // those from starting the call.
                        if (this.SmsSentProxy.EndQueueSMS(iar))
                        {
                            MessageBox.Show("SMS queued successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                            xSetStatus("SMS queued successfully.");
                            textBoxSMS.Text = "";
                        }
                        else
                        {
                            MessageBox.Show("Failed to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            xSetStatus("Failed to send SMS.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to send SMS." + " " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xSetStatus("Failed to send SMS. Make sure server is reachable.");

                    // The message box shows only ex.Message, while the log records the stack trace
                    // with a local timestamp.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(DateTime.Now.ToLocalTime() + " - " + "Failed to send SMS. Make sure server is reachable." + " - " + ex.StackTrace);
                }
                finally
                {
                    this.xHideProcessing();

                    // Any error from unsubscribing or closing is swallowed, so cleanup never masks
                    // the outcome already reported.
                    try
                    {
                        ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= m_SmsSentProxy_Faulted;
                        ((ICommunicationObject)this.m_SmsSentProxy).Close();
                    }
                    catch { }
                    m_SmsSentProxy = null;

                    // Closing here ends the dialog after every attempt, so each open of the form
                    // sends at most one SMS.
                    this.Close();
                }
            }
            else
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
