/*
 * Dialog for fueling filter input: Search closes with OK, Cancel with Cancel, and callers read the
 * public pickers and text boxes.
 */
using DaldaTra;
using System;
using System.Windows.Forms;
using TFControlsLibrary;

namespace ValteTra.Forms.Fueling
{
	public partial class FormFilterFueling : TFControlsLibrary.ParentForms.FrmStyle1
	{
		public FormFilterFueling()
		{
			// Creates the controls and attaches the Load handler, so it must run before any field
			// is used.
			InitializeComponent();
		}

		private void FormFilterFueling_Load(object sender, EventArgs e)
		{
		}
	}
}
