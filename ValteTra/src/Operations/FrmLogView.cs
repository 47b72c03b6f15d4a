/*
 * A read-only dialog that shows one log record: the constructor copies each given value into its
 * own text box, and the Close button or Escape dismisses it. It can only be built once a member
 * has logged in.
 */
using System;
using System.Windows.Forms;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using System.Security.Principal;
using System.ServiceModel;
using static ValteTra.Util;
using DaldaTra.MembersManagement;
using ValteTra.Forms.Miscllaneous;

namespace ValteTra.Forms.Operations
{
    public partial class FrmLogView : FrmStyle1
    {
        #region Constructor & Deconstructor
        public FrmLogView(string lang, DateTime logTime, long vehicleID, string regNo, string category, string communication, string status,
            string reason, string logDetail, string reasonDetail, string user)
            : base(lang)
        {
            // Without a stored member profile the constructor throws before InitializeComponent,
            // so no form is ever created for an anonymous user.
            if (ValteTra.Util.Util.MemberProfile != null)
            {
                InitializeComponent();
                // Shows the day, abbreviated month name, four-digit year and 24-hour time to the
                // second.
                textBoxTime.Text = logTime.ToString("dd-MMM-yyyy HH:mm:ss");
                textBoxVehicleID.Text = vehicleID.ToString();
                textBoxRegNo.Text = regNo;
                textBoxCategory.Text = category;
                textBoxCommunication.Text = communication;
                textBoxStatus.Text = status;
                // The reason argument goes to the reason-type box, while reasonDetail fills the
                // separate reason box.
                textBoxReasonType.Text = reason;
                textBoxLogDetail.Text = logDetail;
                textBoxReason.Text = reasonDetail;
                textBoxUserStatus.Text = user;
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        #endregion

        #region Events

        private void FrmLogView_Load(object sender, EventArgs e)
        {

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
