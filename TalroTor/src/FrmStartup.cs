using System.Drawing;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// The splash window shown while the main window loads and connects to the gateway.
    /// </summary>
    public class FrmStartup : Form
    {
        private Label labelTitle;

        public FrmStartup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "DrateRel Enterprise Modem Server\r\nStarting up...";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmStartup
            // 
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrateRel Enterprise Modem Server";
            this.ResumeLayout(false);
        }
    }
}
