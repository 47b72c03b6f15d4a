namespace TFServiceClient.Forms
{
    public delegate TFServerInterface.TCPSessions.DsGPRSSessions xdlg_GetTCPSessions();

    partial class FrmTCPConnections
    {
        private System.ServiceModel.DuplexChannelFactory<TFServerInterface.IServerInterfaceAsync> m_ServerFactory;
        private TFServerInterface.IServerInterfaceAsync m_ServerProxy;

        /// <summary>
        /// Duplex Channel Factory for the connection to the agent server.
        /// </summary>
        private System.ServiceModel.DuplexChannelFactory<TFServerInterface.IServerInterfaceAsync> ServerFactory
        {
            get
            {
                if (m_ServerFactory == null)
                {
                    System.ServiceModel.NetNamedPipeBinding xBinding = new System.ServiceModel.NetNamedPipeBinding(System.ServiceModel.NetNamedPipeSecurityMode.Transport);
                    System.ServiceModel.EndpointAddress ep = new System.ServiceModel.EndpointAddress("net.pipe://localhost/rtvtspipe/ServiceManager/ServerService");
                    xBinding.MaxBufferSize = int.MaxValue;
                    xBinding.MaxReceivedMessageSize = int.MaxValue;

                    m_ServerFactory = new System.ServiceModel.DuplexChannelFactory<TFServerInterface.IServerInterfaceAsync>(this, xBinding, ep);
                    foreach (System.ServiceModel.Description.OperationDescription operation in m_ServerFactory.Endpoint.Contract.Operations)
                    {
                        System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                        operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>()
                        as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                else if (m_ServerFactory.State == System.ServiceModel.CommunicationState.Faulted)
                {
                    System.ServiceModel.NetNamedPipeBinding xBinding = new System.ServiceModel.NetNamedPipeBinding(System.ServiceModel.NetNamedPipeSecurityMode.Transport);
                    System.ServiceModel.EndpointAddress ep = new System.ServiceModel.EndpointAddress("net.pipe://localhost/rtvtspipe/ServiceManager/ServerService");
                    xBinding.MaxBufferSize = int.MaxValue;
                    xBinding.MaxReceivedMessageSize = int.MaxValue;

                    m_ServerFactory = new System.ServiceModel.DuplexChannelFactory<TFServerInterface.IServerInterfaceAsync>(this, xBinding, ep);
                    foreach (System.ServiceModel.Description.OperationDescription operation in m_ServerFactory.Endpoint.Contract.Operations)
                    {
                        System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                        operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>()
                        as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_ServerFactory;
            }
        }

        /// <summary>
        /// Reference to proxy to our service.
        /// </summary>
        private TFServerInterface.IServerInterfaceAsync ServerProxy
        {
            get
            {
                if (m_ServerProxy == null || this.ServerFactory.State == System.ServiceModel.CommunicationState.Faulted)
                {
                    m_ServerProxy = this.ServerFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_ServerProxy).Faulted += new System.EventHandler(this.FrmTCPConnections_Faulted);
                }
                return m_ServerProxy;
            }
        }

        private void FrmTCPConnections_Faulted(object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.FrmTCPConnections_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            this.m_ServerProxy = null;
        }

        private System.ComponentModel.IContainer components;
        private TFServerInterface.TCPSessions.DsGPRSSessions dsSessions;
        
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Button xBtnRefresh;
        private System.Windows.Forms.PictureBox xPicBoxProcessing;
        private System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button xBtnClose;
        private System.Windows.Forms.Panel xPnlTop;
        private System.Windows.Forms.Label xLblTitle;
        private System.Windows.Forms.Label xLblStatus;
        private System.Windows.Forms.BindingSource bsLiveSessions;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleTagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastPacketTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn portDataGridViewTextBoxColumn;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TFServiceClient.Forms.FrmTCPConnections));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.xPicBoxProcessing = new System.Windows.Forms.PictureBox();
            this.xBtnRefresh = new System.Windows.Forms.Button();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.bsLiveSessions = new System.Windows.Forms.BindingSource(this.components);
            this.dsSessions = new TFServerInterface.TCPSessions.DsGPRSSessions();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xLblStatus = new System.Windows.Forms.Label();
            this.xBtnClose = new System.Windows.Forms.Button();
            this.xPnlTop = new System.Windows.Forms.Panel();
            this.xLblTitle = new System.Windows.Forms.Label();
            this.connectionTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vehicleTagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastPacketTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLiveSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSessions)).BeginInit();
            this.panel1.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // xPicBoxProcessing
            // 
            this.xPicBoxProcessing.BackColor = System.Drawing.Color.Transparent;
            this.xPicBoxProcessing.Image = ((System.Drawing.Image)(resources.GetObject("xPicBoxProcessing.Image")));
            this.xPicBoxProcessing.Location = new System.Drawing.Point(685, 24);
            this.xPicBoxProcessing.Name = "xPicBoxProcessing";
            this.xPicBoxProcessing.Size = new System.Drawing.Size(22, 15);
            this.xPicBoxProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.xPicBoxProcessing.TabIndex = 1;
            this.xPicBoxProcessing.TabStop = false;
            this.xPicBoxProcessing.Visible = false;
            // 
            // xBtnRefresh
            // 
            this.xBtnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xBtnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.xBtnRefresh.Location = new System.Drawing.Point(642, 19);
            this.xBtnRefresh.Name = "xBtnRefresh";
            this.xBtnRefresh.Size = new System.Drawing.Size(75, 23);
            this.xBtnRefresh.TabIndex = 0;
            this.xBtnRefresh.Text = "&Refresh";
            this.xBtnRefresh.UseVisualStyleBackColor = true;
            this.xBtnRefresh.Click += new System.EventHandler(this.xBtnRefresh_Click);
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.xGridView);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 80);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(729, 361);
            this.pnlCenter.TabIndex = 1;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            this.xGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.connectionTimeDataGridViewTextBoxColumn,
            this.connectionIDDataGridViewTextBoxColumn,
            this.vehicleTagDataGridViewTextBoxColumn,
            this.lastPacketTimeDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.iPDataGridViewTextBoxColumn,
            this.portDataGridViewTextBoxColumn});
            this.xGridView.DataSource = this.bsLiveSessions;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.xGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.Location = new System.Drawing.Point(0, 0);
            this.xGridView.Name = "xGridView";
            this.xGridView.ReadOnly = true;
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.xGridView.Size = new System.Drawing.Size(729, 361);
            this.xGridView.TabIndex = 0;
            // 
            // bsLiveSessions
            // 
            this.bsLiveSessions.DataSource = typeof(TFServerInterface.LiveSession);
            // 
            // dsSessions
            // 
            this.dsSessions.DataSetName = "DsGPRSSessions";
            this.dsSessions.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xLblStatus);
            this.panel1.Controls.Add(this.xBtnClose);
            this.panel1.Controls.Add(this.xBtnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 441);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(729, 60);
            this.panel1.TabIndex = 2;
            // 
            // xLblStatus
            // 
            this.xLblStatus.Location = new System.Drawing.Point(14, 19);
            this.xLblStatus.Name = "xLblStatus";
            this.xLblStatus.Size = new System.Drawing.Size(469, 23);
            this.xLblStatus.TabIndex = 3;
            this.xLblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xBtnClose
            // 
            this.xBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xBtnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.xBtnClose.Location = new System.Drawing.Point(561, 19);
            this.xBtnClose.Name = "xBtnClose";
            this.xBtnClose.Size = new System.Drawing.Size(75, 23);
            this.xBtnClose.TabIndex = 2;
            this.xBtnClose.Text = "&Close";
            this.xBtnClose.UseVisualStyleBackColor = true;
            this.xBtnClose.Click += new System.EventHandler(this.xBtnClose_Click);
            // 
            // xPnlTop
            // 
            this.xPnlTop.Controls.Add(this.xLblTitle);
            this.xPnlTop.Controls.Add(this.xPicBoxProcessing);
            this.xPnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.xPnlTop.Location = new System.Drawing.Point(0, 0);
            this.xPnlTop.Name = "xPnlTop";
            this.xPnlTop.Size = new System.Drawing.Size(729, 80);
            this.xPnlTop.TabIndex = 3;
            // 
            // xLblTitle
            // 
            this.xLblTitle.AutoSize = true;
            this.xLblTitle.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xLblTitle.Location = new System.Drawing.Point(12, 26);
            this.xLblTitle.Name = "xLblTitle";
            this.xLblTitle.Size = new System.Drawing.Size(270, 29);
            this.xLblTitle.TabIndex = 0;
            this.xLblTitle.Text = "TCP Live Connections";
            // 
            // connectionTimeDataGridViewTextBoxColumn
            // 
            this.connectionTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.connectionTimeDataGridViewTextBoxColumn.DataPropertyName = "ConnectionTime";
            dataGridViewCellStyle5.Format = "dd-MMM-yyyy HH:mm:ss";
            this.connectionTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.connectionTimeDataGridViewTextBoxColumn.HeaderText = "Connection Time";
            this.connectionTimeDataGridViewTextBoxColumn.Name = "connectionTimeDataGridViewTextBoxColumn";
            this.connectionTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.connectionTimeDataGridViewTextBoxColumn.ToolTipText = "Connection Time";
            this.connectionTimeDataGridViewTextBoxColumn.Width = 109;
            // 
            // connectionIDDataGridViewTextBoxColumn
            // 
            this.connectionIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.connectionIDDataGridViewTextBoxColumn.DataPropertyName = "ConnectionID";
            this.connectionIDDataGridViewTextBoxColumn.HeaderText = "Connection ID";
            this.connectionIDDataGridViewTextBoxColumn.Name = "connectionIDDataGridViewTextBoxColumn";
            this.connectionIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.connectionIDDataGridViewTextBoxColumn.ToolTipText = "Connection ID";
            this.connectionIDDataGridViewTextBoxColumn.Width = 98;
            // 
            // vehicleTagDataGridViewTextBoxColumn
            // 
            this.vehicleTagDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.vehicleTagDataGridViewTextBoxColumn.DataPropertyName = "VehicleTag";
            this.vehicleTagDataGridViewTextBoxColumn.HeaderText = "Vehicle Tag";
            this.vehicleTagDataGridViewTextBoxColumn.Name = "vehicleTagDataGridViewTextBoxColumn";
            this.vehicleTagDataGridViewTextBoxColumn.ReadOnly = true;
            this.vehicleTagDataGridViewTextBoxColumn.ToolTipText = "Vehicle Tag";
            this.vehicleTagDataGridViewTextBoxColumn.Width = 84;
            // 
            // lastPacketTimeDataGridViewTextBoxColumn
            // 
            this.lastPacketTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.lastPacketTimeDataGridViewTextBoxColumn.DataPropertyName = "LastPacketTime";
            dataGridViewCellStyle6.Format = "dd-MMM-yyyy HH:mm:ss";
            this.lastPacketTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.lastPacketTimeDataGridViewTextBoxColumn.HeaderText = "Last Packet Time";
            this.lastPacketTimeDataGridViewTextBoxColumn.Name = "lastPacketTimeDataGridViewTextBoxColumn";
            this.lastPacketTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.lastPacketTimeDataGridViewTextBoxColumn.ToolTipText = "Last Packet Time";
            this.lastPacketTimeDataGridViewTextBoxColumn.Width = 110;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.ToolTipText = "Status";
            // 
            // iPDataGridViewTextBoxColumn
            // 
            this.iPDataGridViewTextBoxColumn.DataPropertyName = "IP";
            this.iPDataGridViewTextBoxColumn.HeaderText = "IP";
            this.iPDataGridViewTextBoxColumn.Name = "iPDataGridViewTextBoxColumn";
            this.iPDataGridViewTextBoxColumn.ReadOnly = true;
            this.iPDataGridViewTextBoxColumn.ToolTipText = "IP";
            // 
            // portDataGridViewTextBoxColumn
            // 
            this.portDataGridViewTextBoxColumn.DataPropertyName = "Port";
            this.portDataGridViewTextBoxColumn.HeaderText = "Port";
            this.portDataGridViewTextBoxColumn.Name = "portDataGridViewTextBoxColumn";
            this.portDataGridViewTextBoxColumn.ReadOnly = true;
            this.portDataGridViewTextBoxColumn.ToolTipText = "Port";
            // 
            // FrmTCPConnections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.xBtnClose;
            this.ClientSize = new System.Drawing.Size(729, 501);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.xPnlTop);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTCPConnections";
            this.Text = "TCP Live Connections Form";
            this.Load += new System.EventHandler(this.FrmTCPConnections_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLiveSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSessions)).EndInit();
            this.panel1.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
