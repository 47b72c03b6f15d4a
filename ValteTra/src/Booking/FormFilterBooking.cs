/*
 * Filter dialog: Search closes it with OK, Cancel with Cancel.
 */
using System.Windows.Forms;

namespace ValteTra.Forms.Booking
{
    public partial class FormFilterBooking : TFControlsLibrary.ParentForms.FrmStyle1
    {
        public FormFilterBooking()
        {
            // Creates and lays out every control field.
            InitializeComponent();
        }
    }
}
