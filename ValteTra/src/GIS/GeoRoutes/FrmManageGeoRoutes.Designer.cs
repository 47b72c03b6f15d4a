namespace ValteTra.Forms.GIS.GeoRoutes
{
    partial class FrmManageGeoRoutes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageGeoRoutes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxZoneID = new System.Windows.Forms.TextBox();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.routeIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.routeNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RouteLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.routePathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceGeoRoutes = new System.Windows.Forms.BindingSource(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFilter.SuspendLayout();
            this.xPnlCriteria.SuspendLayout();
            this.xPnlSearchButton.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGeoRoutes)).BeginInit();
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
            this.xPnlFill.Controls.Add(this.xGridView);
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
            // xBtnClose
            // 
            resources.ApplyResources(this.xBtnClose, "xBtnClose");
            // 
            // xBtnRefresh
            // 
            resources.ApplyResources(this.xBtnRefresh, "xBtnRefresh");
            // 
            // xBtnDelete
            // 
            resources.ApplyResources(this.xBtnDelete, "xBtnDelete");
            // 
            // xPnlFilter
            // 
            this.xPnlFilter.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.xPnlFilter, "xPnlFilter");
            // 
            // xBtnSearch
            // 
            resources.ApplyResources(this.xBtnSearch, "xBtnSearch");
            // 
            // xPnlCriteria
            // 
            resources.ApplyResources(this.xPnlCriteria, "xPnlCriteria");
            // 
            // xPnlSearchButton
            // 
            resources.ApplyResources(this.xPnlSearchButton, "xPnlSearchButton");
            // 
            // buttonReport
            // 
            resources.ApplyResources(this.buttonReport, "buttonReport");
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxZoneID, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxZoneID
            // 
            resources.ApplyResources(this.textBoxZoneID, "textBoxZoneID");
            this.textBoxZoneID.Name = "textBoxZoneID";
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.routeIDDataGridViewTextBoxColumn,
            this.routeNumberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.RouteLength,
            this.routePathDataGridViewTextBoxColumn,
            this.uIDDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.xGridView.DataSource = this.bindingSourceGeoRoutes;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.xGridView, "xGridView");
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.xGridView.DoubleClick += new System.EventHandler(this.xGridView_DoubleClick);
            // 
            // routeIDDataGridViewTextBoxColumn
            // 
            this.routeIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.routeIDDataGridViewTextBoxColumn.DataPropertyName = "RouteID";
            resources.ApplyResources(this.routeIDDataGridViewTextBoxColumn, "routeIDDataGridViewTextBoxColumn");
            this.routeIDDataGridViewTextBoxColumn.Name = "routeIDDataGridViewTextBoxColumn";
            // 
            // routeNumberDataGridViewTextBoxColumn
            // 
            this.routeNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.routeNumberDataGridViewTextBoxColumn.DataPropertyName = "RouteNumber";
            resources.ApplyResources(this.routeNumberDataGridViewTextBoxColumn, "routeNumberDataGridViewTextBoxColumn");
            this.routeNumberDataGridViewTextBoxColumn.Name = "routeNumberDataGridViewTextBoxColumn";
            this.routeNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // RouteLength
            // 
            this.RouteLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RouteLength.DataPropertyName = "RouteLength";
            dataGridViewCellStyle22.Format = "0.0";
            this.RouteLength.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.RouteLength, "RouteLength");
            this.RouteLength.Name = "RouteLength";
            // 
            // routePathDataGridViewTextBoxColumn
            // 
            this.routePathDataGridViewTextBoxColumn.DataPropertyName = "RoutePath";
            resources.ApplyResources(this.routePathDataGridViewTextBoxColumn, "routePathDataGridViewTextBoxColumn");
            this.routePathDataGridViewTextBoxColumn.Name = "routePathDataGridViewTextBoxColumn";
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn, "uIDDataGridViewTextBoxColumn");
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            // 
            // tStampDataGridViewTextBoxColumn
            // 
            this.tStampDataGridViewTextBoxColumn.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn, "tStampDataGridViewTextBoxColumn");
            this.tStampDataGridViewTextBoxColumn.Name = "tStampDataGridViewTextBoxColumn";
            // 
            // bindingSourceGeoRoutes
            // 
            this.bindingSourceGeoRoutes.DataSource = typeof(DaldaTra.GeoRoutes.GeoRoute);
            // 
            // FrmManageGeoRoutes
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmManageGeoRoutes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageGeoRoutes_FormClosing);
            this.Load += new System.EventHandler(this.FrmManageGeoRoutes_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFilter.ResumeLayout(false);
            this.xPnlCriteria.ResumeLayout(false);
            this.xPnlSearchButton.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGeoRoutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxZoneID;
        private System.Windows.Forms.BindingSource bindingSourceGeoRoutes;
        private System.Windows.Forms.DataGridViewTextBoxColumn routeIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn routeNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RouteLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn routePathDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
    }
}
