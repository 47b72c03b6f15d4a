using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using DaldaTra;
using DaldaTra.MembersManagement;
using ValteTra;
using ValteTra.Forms;
using ValteTra.Forms.Miscllaneous;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The login job: FrmLogin asks the Members/Authentication service through Util's factory
    /// and binding (net.tcp on 127.0.0.1), keeps the returned profile and tells the start that a
    /// member is signed in. The service here answers as the server's does: a profile for the
    /// right password, null for a wrong one.
    /// </summary>
    public class LoginTests : IDisposable
    {
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        class Members : IMembers
        {
            public ClsMemberProfile AuthenticateMember(string memberID, string password)
            {
                if (memberID == "late")
                    System.Threading.Thread.Sleep(1000);
                return password == "secret" ? new ClsMemberProfile(memberID, password, "", "1", new string[0], new[] { "operator" }, new[] { "sims" }) : null;
            }
            public string[] GetMemberRights(string memberID) { return new string[0]; }
        }

        private ServiceHost m_Host;

        public LoginTests()
        {
            Util.ClientSettings = new Settings { IP = "127.0.0.1", Port = 18751 };
            Util.MemberProfile = null;
            m_Host = new ServiceHost(new Members());
            m_Host.AddServiceEndpoint(typeof(IMembers), Util.GetTCPBinding(), Util.GetsServiceAddress("Members/Authentication"));
            m_Host.Open();
        }

        public void Dispose()
        {
            if (m_Host.State == CommunicationState.Opened)
                m_Host.Close();
        }

        /// <summary>
        /// Shows the login, types the user and password, presses Login and returns the text of
        /// the message box that comes up (closing it), or null when none does.
        /// </summary>
        private static string Login(FrmLogin form, string user, string password)
        {
            string shown = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            form.Show();
            form.Controls.Find("xTxtUsername", true)[0].Text = user;
            form.Controls.Find("xTxtPassword", true)[0].Text = password;
            timer.Start();
            ((Button)form.Controls.Find("xBtnLogin", true)[0]).PerformClick();
            timer.Stop();
            return shown;
        }

        [Fact]
        public void RightPasswordSignsTheMemberIn()
        {
            string logged = null;
            using (FrmLogin form = new FrmLogin("en"))
            {
                form.OnLogged += (user, password) => logged = user;
                Assert.Null(Login(form, "operator", "secret"));
                Assert.Equal("operator", Util.MemberProfile.MemberID);
                Assert.Equal("operator", logged);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void WrongPasswordShowsAuthenticationFailed()
        {
            using (FrmLogin form = new FrmLogin("en"))
            {
                Assert.Equal("Authentication failed for user operator.", Login(form, "operator", "wrong"));
                Assert.Null(Util.MemberProfile);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void ServerDownShowsFailedToLogin()
        {
            m_Host.Close();
            using (FrmLogin form = new FrmLogin("en"))
            {
                Assert.Equal("Failed to login.", Login(form, "operator", "secret"));
                Assert.Null(Util.MemberProfile);
            }
        }

        /// <summary>
        /// The contracts the forms use as channels (.State, .Faulted, .Close()) extend
        /// ICommunicationObject; the channel the factory makes must still be built from them.
        /// </summary>
        [Fact]
        public void ContractChannelIsACommunicationObject()
        {
            DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync proxy = Util.VehiclesFactory.CreateChannel();
            Assert.Equal(CommunicationState.Created, proxy.State);
            proxy.Abort();
            Assert.Equal(CommunicationState.Closed, proxy.State);
        }

        /// <summary>
        /// Presses the main window's Login button and logs in on the login it shows; returns the
        /// text of the message box that comes up, or null when none does.
        /// </summary>
        private static string LoginAgain(FrmApplication main, string user, string password)
        {
            string shown = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                FrmLogin login = Application.OpenForms.OfType<FrmLogin>().FirstOrDefault();
                if (login != null)
                {
                    shown = Login(login, user, password);
                    login.Close();
                }
                else
                    timer.Start();
            };
            timer.Start();
            main.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Login").PerformClick();
            return shown;
        }

        /// <summary>
        /// The main window's Login button shows the login again; a failed one clears the profile,
        /// and once the login is closed the main window closes too.
        /// </summary>
        [Fact]
        public void LoginAgainWithWrongPasswordClosesTheMainWindow()
        {
            Util.MemberProfile = new ClsMemberProfile("operator", "secret", "", "1", new string[0], new string[0], new string[0]);
            using (FrmApplication main = new FrmApplication("en"))
            {
                main.Show();
                Assert.True(main.IsMdiContainer);
                Assert.Same(main, Util.MDIPraentRef);
                Assert.Equal("Authentication failed for user operator.", LoginAgain(main, "operator", "wrong"));
                Assert.Null(Util.MemberProfile);
                Assert.False(main.Visible);
            }
        }

        /// <summary>
        /// After a first login, logging in again from the main window as another member succeeds
        /// and leaves that member's profile and principal in force.
        /// </summary>
        [Fact]
        public void LoginAgainAsAnotherMemberPutsItsProfileInForce()
        {
            using (FrmLogin form = new FrmLogin("en"))
                Assert.Null(Login(form, "operator", "secret"));
            using (FrmApplication main = new FrmApplication("en"))
            {
                main.Show();
                Assert.Null(LoginAgain(main, "clerk", "secret"));
                Assert.Equal("clerk", Util.MemberProfile.MemberID);
                Assert.Equal("clerk", System.Threading.Thread.CurrentPrincipal.Identity.Name);
                Assert.True(main.Visible);
            }
        }

        /// <summary>
        /// Closing the login while the answer is awaited cancels it: nobody is signed in.
        /// </summary>
        [Fact]
        public void ClosingTheLoginWhileWaitingSignsNobodyIn()
        {
            bool logged = false;
            using (FrmLogin form = new FrmLogin("en"))
            {
                form.OnLogged += (user, password) => logged = true;
                Timer closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) => { closer.Stop(); form.Close(); };
                closer.Start();
                Login(form, "late", "secret");
                Assert.False(logged);
                Assert.Null(Util.MemberProfile);
            }
        }

        [Fact]
        public void EmptyPasswordIsNotSent()
        {
            using (FrmLogin form = new FrmLogin("en"))
            {
                Assert.Equal("Provide information to continue.", Login(form, "operator", " "));
            }
        }
    }
}
