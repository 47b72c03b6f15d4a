using System;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.CustomersManagement.CustomerComplaints;

namespace ValteTra.Forms.Customers.Complaints
{
    /// <summary>
    /// Adds a comment to a complaint's history (ComplaintHistory.AddComplaintNote). The caller
    /// reloads the history when CommentStored is true.
    /// </summary>
    public class FrmAddComment : FrmAddStyle1
    {
        private long m_TicketNo;
        private IComplaintHistoryAsync m_ComplaintHistoryProxy;
        private bool m_CommentStored = false;

        private TextBox textBoxComments;
        private ErrorProvider xErrorProvider;

        public bool CommentStored
        {
            get { return m_CommentStored; }
        }

        public FrmAddComment(string lang, long ticketNo)
            : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            m_TicketNo = ticketNo;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxComments = new TextBox();
            this.xErrorProvider = new ErrorProvider();
            this.xLblFormTitle.Text = string.Format("Add Comment - Ticket {0}", m_TicketNo);
            this.textBoxComments.Multiline = true;
            this.textBoxComments.ScrollBars = ScrollBars.Vertical;
            this.textBoxComments.MaxLength = 500;
            this.textBoxComments.Dock = DockStyle.Fill;
            this.textBoxComments.Name = "textBoxComments";
            this.xErrorProvider.ContainerControl = this;
            this.xPnlFill.Padding = new Padding(10, 10, 20, 10);
            this.xPnlFill.Controls.Add(this.textBoxComments);
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Comment";
            this.Name = "FrmAddComment";
        }

        private IComplaintHistoryAsync ComplaintHistoryProxy
        {
            get
            {
                if (m_ComplaintHistoryProxy == null)
                {
                    m_ComplaintHistoryProxy = Util.ComplaintHistoryFactory.CreateChannel();
                    ((ICommunicationObject)m_ComplaintHistoryProxy).Faulted += new EventHandler(m_ComplaintHistoryProxy_Faulted);
                }
                return m_ComplaintHistoryProxy;
            }
        }

        private void m_ComplaintHistoryProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_ComplaintHistoryProxy = null;
        }

        protected override void xAdd()
        {
            base.xAdd();
            try
            {
                if (textBoxComments.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxComments, "Enter comments here.");
                    return;
                }
                xErrorProvider.SetError(textBoxComments, "");

                xSetStatus(StandardMessages.Saving);
                IAsyncResult ar = ComplaintHistoryProxy.BeginAddComplaintNote(m_TicketNo,
                    textBoxComments.Text.Trim(), Util.MemberProfile.MemberID, null, null);
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                if (ComplaintHistoryProxy.EndAddComplaintNote(ar))
                {
                    m_CommentStored = true;
                    xSetStatus(StandardMessages.SavedSuccessfully);
                    MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    xSetStatus(StandardMessages.FailedToSaveShortMsg);
                    MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.Message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_ComplaintHistoryProxy != null)
            {
                ((ICommunicationObject)m_ComplaintHistoryProxy).Close();
                m_ComplaintHistoryProxy = null;
            }
            base.Dispose(disposing);
        }
    }
}
