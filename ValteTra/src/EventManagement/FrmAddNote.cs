/*
 * Dialog that attaches a text note to one event, identified by the Guid given to the constructor,
 * through an asynchronous WCF channel. xAdd checks the text box, starts BeginRegisterNote, pumps
 * the message loop until the call completes, then calls EndRegisterNote and closes the form on
 * success. The channel is created lazily by xEventNotesProxy and dropped when it faults, after a
 * successful save, or when the form closes. m_Saving is shared by xAdd and FormClosing so that a
 * close is refused while a save is pending.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ServiceModel;
using System.Globalization;
using TFControlsLibrary.Util;
using DaldaTra.EventManagement;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ValteTra.Forms.EventManagement
{
    public class FrmAddNote : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBoxNote;
        private ErrorProvider xErrorProvider;
        private ToolTip xToolTip;
        /// <summary>
        /// Event the note belongs to; it is assigned only after the authorization check and
        /// InitializeComponent have succeeded.
        /// </summary>
        private Guid m_EventUID = Guid.Empty;
        /// <summary>
        /// Cached channel; null means the next read of xEventNotesProxy creates a new one.
        /// </summary>
        private IEventNotesAsync m_EventNotesProxy;
        /// <summary>
        /// True while a save is pending; re-entrant xAdd calls, which DoEvents makes possible,
        /// return early, and FormClosing cancels the close.
        /// </summary>
        private bool m_Saving;

        /// <summary>
        /// Throws when no member profile exists, before InitializeComponent runs, so no controls
        /// are created.
        /// </summary>
        public FrmAddNote(string lang, Guid eventUID)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                try
                {
                    if (lang != null)
                    {
                        // The UI culture is set before InitializeComponent so that
                        // resources.ApplyResources picks the localized resources. An invalid
                        // culture name is swallowed, which leaves the previous culture and
                        // m_LanguageCode in place.
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                        m_LanguageCode = lang;
                    }
                }
                catch { }
                InitializeComponent();
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
            m_EventUID = eventUID;
        }

        private IEventNotesAsync xEventNotesProxy
        {
            get
            {
                if (m_EventNotesProxy == null)
                {
                    // The Faulted handler is attached once per new channel, at the point where the
                    // channel is created.
                    m_EventNotesProxy = Util.EventNotesFactory.CreateChannel();
                    ((ICommunicationObject)m_EventNotesProxy).Faulted += new EventHandler(m_EventNotesProxy_Faulted);
                }
                return m_EventNotesProxy;
            }
        }

        /// <summary>
        /// A faulted channel cannot be closed gracefully, so it is aborted. Clearing the field
        /// makes the next xEventNotesProxy read build a fresh channel.
        /// </summary>
        private void m_EventNotesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_EventNotesProxy = null;
        }

        private void xInitializeForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xInitializeForm));
            }
            xSetStatus("Ready.");
        }

        protected override void xAdd()
        {
            if (m_Saving)
                return;
            base.xAdd();
            try
            {
                if (xIsValidForm())
                {
                    xSetStatus(StandardMessages.Saving);
                    m_Saving = true;
                    // With no callback passed, completion is seen only by polling IsCompleted in
                    // the loop below.
                    IAsyncResult result = xEventNotesProxy.BeginRegisterNote(m_EventUID, textBoxNote.Text, Util.MemberProfile.MemberID, null, null);
                    xShowProcessing();
                    // DoEvents keeps the window responsive; while the save is in flight a second
                    // save and closing the form are refused.
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    m_Saving = false;
                    // A false result shows the failure message and keeps the form open, so the
                    // user can try again.
                    if (xEventNotesProxy.EndRegisterNote(result))
                    {
                        // The channel is closed and cleared here, so FormClosing finds null and
                        // does not close it a second time.
                        if (m_EventNotesProxy != null)
                        {
                            ((ICommunicationObject)m_EventNotesProxy).Close();
                            m_EventNotesProxy = null;
                        }
                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        Close();
                    }
                    else
                    {
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from validation, the channel or EndRegisterNote lands here. The
                // stack trace is logged and the form stays open.
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, exc.StackTrace));
            }
            // Reset on every path, including after an exception, so the form can be closed
            // afterwards.
            m_Saving = false;
            xHideProcessing();
        }

        /// <summary>
        /// Whitespace-only text counts as empty: for "   ", Trim gives length 0, so the error icon
        /// is set and false is returned. An empty error string clears the icon. If an exception
        /// occurs, the result stays true.
        /// </summary>
        private bool xIsValidForm()
        {
            bool retValue = true;
            try
            {
                if (textBoxNote.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxNote, "Enter valid note.");
                    retValue = false;
                }
                else
                    xErrorProvider.SetError(textBoxNote, "");
            }
            catch (Exception exc)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, exc.Message));
            }
            return retValue;
        }

        private void FrmAddNote_Load(object sender, EventArgs e)
        {
        }

        private void FrmAddNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a pending save is cancelled, because the polling loop in xAdd still
            // needs the form and the channel.
            if (m_Saving)
            {
                e.Cancel = true;
                return;
            }
            if (m_EventNotesProxy != null)
            {
                ((ICommunicationObject)m_EventNotesProxy).Close();
                m_EventNotesProxy = null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddNote));
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlBottom
            // 
            resources.ApplyResources(this.xPnlBottom, "xPnlBottom");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.textBoxNote);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xBtnAdd
            // 
            resources.ApplyResources(this.xBtnAdd, "xBtnAdd");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            // 
            // textBoxNote
            // 
            resources.ApplyResources(this.textBoxNote, "textBoxNote");
            this.textBoxNote.Name = "textBoxNote";
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmAddNote
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmAddNote";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddNote_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddNote_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlFill.PerformLayout();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
