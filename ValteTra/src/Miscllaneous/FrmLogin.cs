/*
 * A login dialog: it checks that both fields hold non-blank text, sends the credentials to the
 * member service's asynchronous authenticate call, and pumps UI messages until the reply arrives
 * or the form closes. A non-null profile is stored in the shared static Util.Util.MemberProfile,
 * its roles become the thread's principal, OnLogged is raised and the dialog closes. Closing the
 * form by any route sets m_Closed, which ends a pending wait, and raises OnCloing. The service
 * channel is created on first use and dropped when it faults, so a later login attempt gets a new
 * one.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ValteTra.Util;
using TFControlsLibrary.Util;
using DaldaTra.MembersManagement;

namespace ValteTra.Forms.Miscllaneous
{
    public partial class FrmLogin : TFControlsLibrary.ParentForms.FrmStyle1
    {
        /// <summary>
        /// Cached service channel: null until first use, and set back to null by the Faulted
        /// handler.
        /// </summary>
        private IMembersAsync m_Members;
        /// <summary>
        /// Set only in FrmLogin_FormClosing and read by the wait loop in xBtnLogin_Click, so
        /// closing the form mid-request stops the wait.
        /// </summary>
        private bool m_Closed;

        #region Events

        public event dlg_OnCloing OnCloing;
        /// <summary>
        /// Raised only from FrmLogin_FormClosing; does nothing when no handler is attached.
        /// </summary>
        private void xFireOnClosing()
        {
            if (OnCloing != null)
            {
                OnCloing();
            }
        }

        public event dlg_OnLogged OnLogged;
        /// <summary>
        /// Passes the raw, untrimmed text of both fields, and runs before Close so handlers see the
        /// form still open.
        /// </summary>
        private void xFireLoggedOn(string username, string password)
        {
            if (OnLogged != null)
            {
                OnLogged(username, password);
            }
        }

        #endregion

        #region Construction & Deconstruction

        public FrmLogin(string lang)
            : base(lang)
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Aborting the faulted channel and clearing the field means the next read builds a fresh
        /// channel through MembersFactory instead of reusing a dead one.
        /// </summary>
        private IMembersAsync xMembersProxy
        {
            get
            {
                if (null == m_Members)
                {
                    m_Members = MembersFactory.CreateChannel();
                    ((ICommunicationObject)m_Members).Faulted += (s, args) =>
                    {
                        ((ICommunicationObject)s).Abort();
                        m_Members = null;
                    };
                }
                return m_Members;
            }
        }

        #endregion

        #region SubMethods

        /// <summary>
        /// Each blank field (after trimming) gets an error icon and each filled one has its error
        /// cleared. b lets only the first blank field take focus: with both empty, both get errors,
        /// focus goes to the username box, and the result is false.
        /// </summary>
        private bool xIsValidForm()
        {
            bool isValid = true;
            bool b = false;

            if (xTxtUsername.Text.Trim().Length > 0)
            {
                xErrProvider.SetError(xTxtUsername, "");
            }
            else
            {
                isValid = false;
                xErrProvider.SetError(xTxtUsername, "Enter username to login.");
                if (false == b)
                {
                    xTxtUsername.Focus();
                    b = true;
                }
            }

            if (xTxtPassword.Text.Trim().Length > 0)
            {
                xErrProvider.SetError(xTxtPassword, "");
            }
            else
            {
                isValid = false;
                xErrProvider.SetError(xTxtPassword, "Enter password to login.");
                if (false == b)
                {
                    xTxtPassword.Focus();
                    b = true;
                }
            }
            return isValid;
        }

        #endregion

        #region Events

        private void xBtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (xIsValidForm())
                {
                    // Blocks a second request while one is pending; the finally block turns it
                    // back on for every exit, including the early returns.
                    xBtnLogin.Enabled = false;

                    var res = xMembersProxy.BeginAuthenticateMember(xTxtUsername.Text,
                        xTxtPassword.Text, null, null);

                    xShowProcessing();
                    // Polls every 5 ms; DoEvents keeps the form responsive so the user can close
                    // it, which sets m_Closed and ends the loop.
                    while (!res.IsCompleted && !m_Closed)
                    {
                        Thread.Sleep(5);
                        Application.DoEvents();
                    }
                    // After a close, EndAuthenticateMember is never called and the result is
                    // ignored.
                    if (m_Closed)
                    {
                        return;
                    }
                    xHideProcessing();
                    // A null profile means the credentials were rejected; a service error is
                    // thrown from here and handled by the catch block.
                    Util.Util.MemberProfile = xMembersProxy.EndAuthenticateMember(res);

                    if (null != Util.Util.MemberProfile)
                    {
                        GenericIdentity identity = new GenericIdentity(xTxtUsername.Text,
                            "CustomAuthentication");
                        GenericPrincipal principal = new GenericPrincipal(identity,
                            ValteTra.Util.Util.MemberProfile.Roles);
                        // Setting the thread's principal makes the member's roles apply to it and
                        // to threads it starts after this point, so it must happen before OnLogged
                        // handlers start work. (The domain's may be set once per process only, and
                        // a member may log in again.)
                        Thread.CurrentPrincipal = principal;
                        
                        xFireLoggedOn(xTxtUsername.Text, xTxtPassword.Text);

                        Close();
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Authentication failed for user {0}.", xTxtUsername.Text),
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Provide information to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any failure, validation aside, shows a generic message and logs only the
                // exception message with a local timestamp.
                MessageBox.Show("Failed to login.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus("Failed to login.");
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to login.", ex.Message));
            }
            finally
            {
                xBtnLogin.Enabled = true;
            }
        }

        private void xBtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Pre-fills the operating-system account name, so the user usually only types a
            // password.
            xTxtUsername.Text = Environment.UserName;
            xSetStatus("Ready.");
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before the handlers run so a login wait loop still pumping messages stops at its
            // next check.
            m_Closed = true;
            xFireOnClosing();
            xStopServerTimer();
        }
        #endregion
    }
}
