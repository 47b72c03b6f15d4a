namespace ValteTra.Forms.GIS.GeoRoutes
{
    partial class FrmAddGeoRoute
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddGeoRoute));
            this.textBoxZoneID = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPolyline = new System.Windows.Forms.TextBox();
            this.tabControlZones = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.webViewZone = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControlZones.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webViewZone)).BeginInit();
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
            this.xPnlFill.Controls.Add(this.tabControlZones);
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
            // textBoxZoneID
            // 
            resources.ApplyResources(this.textBoxZoneID, "textBoxZoneID");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxZoneID, 2);
            this.textBoxZoneID.Name = "textBoxZoneID";
            this.xToolTip.SetToolTip(this.textBoxZoneID, resources.GetString("textBoxZoneID.ToolTip"));
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxName, 2);
            this.textBoxName.Name = "textBoxName";
            this.xToolTip.SetToolTip(this.textBoxName, resources.GetString("textBoxName.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxZoneID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPolyline, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxPolyline
            // 
            resources.ApplyResources(this.textBoxPolyline, "textBoxPolyline");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxPolyline, 5);
            this.textBoxPolyline.Name = "textBoxPolyline";
            // 
            // tabControlZones
            // 
            this.tabControlZones.Controls.Add(this.tabPage1);
            this.tabControlZones.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControlZones, "tabControlZones");
            this.tabControlZones.Name = "tabControlZones";
            this.tabControlZones.SelectedIndex = 0;
            this.tabControlZones.SelectedIndexChanged += new System.EventHandler(this.tabControlZones_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.webViewZone);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // webViewZone
            // 
            this.webViewZone.CreationProperties = null;
            this.webViewZone.DefaultBackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.webViewZone, "webViewZone");
            this.webViewZone.Name = "webViewZone";
            this.webViewZone.ZoomFactor = 1D;
            this.webViewZone.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webViewZone_NavigationCompleted);
            this.webViewZone.WebMessageReceived += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>(this.webViewZone_WebMessageReceived);
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmAddGeoRoute
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmAddGeoRoute";
            this.Load += new System.EventHandler(this.FrmAddGeoRoute_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControlZones.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webViewZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxZoneID;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControlZones;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxPolyline;
        private Microsoft.Web.WebView2.WinForms.WebView2 webViewZone;
    }
}
