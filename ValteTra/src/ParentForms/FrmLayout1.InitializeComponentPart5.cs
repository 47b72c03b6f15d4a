namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The statistics tabs: recent location, location sources, nearest and history locations.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayout1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // tabPageRecentLocation
            // 
            this.tabPageRecentLocation.Controls.Add(this.panelInvalidLocation);
            this.tabPageRecentLocation.Controls.Add(this.splitter3);
            this.tabPageRecentLocation.Controls.Add(this.panelValidLocation);
            resources.ApplyResources(this.tabPageRecentLocation, "tabPageRecentLocation");
            this.tabPageRecentLocation.Name = "tabPageRecentLocation";
            this.tabPageRecentLocation.UseVisualStyleBackColor = true;
            // 
            // panelValidLocation
            // 
            this.panelValidLocation.Controls.Add(this.panelLocation);
            this.panelValidLocation.Controls.Add(this.panelValidLocationHD);
            resources.ApplyResources(this.panelValidLocation, "panelValidLocation");
            this.panelValidLocation.Name = "panelValidLocation";
            // 
            // panelLocation
            // 
            this.panelLocation.Controls.Add(this.label3);
            this.panelLocation.Controls.Add(this.labelValidLocationGPSTime);
            this.panelLocation.Controls.Add(this.label4);
            this.panelLocation.Controls.Add(this.labelValidLocationSVRTime);
            this.panelLocation.Controls.Add(this.label5);
            this.panelLocation.Controls.Add(this.labelValidLocationX);
            this.panelLocation.Controls.Add(this.label6);
            this.panelLocation.Controls.Add(this.labelValidLocationY);
            this.panelLocation.Controls.Add(this.textBoxValidLocation);
            resources.ApplyResources(this.panelLocation, "panelLocation");
            this.panelLocation.Name = "panelLocation";
            // 
            // labelValidLocationY
            // 
            resources.ApplyResources(this.labelValidLocationY, "labelValidLocationY");
            this.labelValidLocationY.Name = "labelValidLocationY";
            // 
            // labelValidLocationX
            // 
            resources.ApplyResources(this.labelValidLocationX, "labelValidLocationX");
            this.labelValidLocationX.Name = "labelValidLocationX";
            // 
            // labelValidLocationSVRTime
            // 
            resources.ApplyResources(this.labelValidLocationSVRTime, "labelValidLocationSVRTime");
            this.labelValidLocationSVRTime.Name = "labelValidLocationSVRTime";
            // 
            // labelValidLocationGPSTime
            // 
            resources.ApplyResources(this.labelValidLocationGPSTime, "labelValidLocationGPSTime");
            this.labelValidLocationGPSTime.Name = "labelValidLocationGPSTime";
            // 
            // textBoxValidLocation
            // 
            resources.ApplyResources(this.textBoxValidLocation, "textBoxValidLocation");
            this.textBoxValidLocation.Name = "textBoxValidLocation";
            this.textBoxValidLocation.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panelValidLocationHD
            // 
            this.panelValidLocationHD.Controls.Add(this.labelValidLocationHD);
            this.panelValidLocationHD.Controls.Add(this.labelValidLocationSRC);
            resources.ApplyResources(this.panelValidLocationHD, "panelValidLocationHD");
            this.panelValidLocationHD.Name = "panelValidLocationHD";
            // 
            // labelValidLocationSRC
            // 
            resources.ApplyResources(this.labelValidLocationSRC, "labelValidLocationSRC");
            this.labelValidLocationSRC.Name = "labelValidLocationSRC";
            // 
            // labelValidLocationHD
            // 
            resources.ApplyResources(this.labelValidLocationHD, "labelValidLocationHD");
            this.labelValidLocationHD.Name = "labelValidLocationHD";
            // 
            // splitter3
            // 
            resources.ApplyResources(this.splitter3, "splitter3");
            this.splitter3.Name = "splitter3";
            this.splitter3.TabStop = false;
            // 
            // panelInvalidLocation
            // 
            this.panelInvalidLocation.Controls.Add(this.panel2);
            this.panelInvalidLocation.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelInvalidLocation, "panelInvalidLocation");
            this.panelInvalidLocation.Name = "panelInvalidLocation";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.labelInValidLocationGPSTime);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.labelInValidLocationSRVTime);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.labelInValidLocationX);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.labelInValidLocationY);
            this.panel2.Controls.Add(this.textBoxInValidLocation);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labelInValidLocationY
            // 
            resources.ApplyResources(this.labelInValidLocationY, "labelInValidLocationY");
            this.labelInValidLocationY.Name = "labelInValidLocationY";
            // 
            // labelInValidLocationX
            // 
            resources.ApplyResources(this.labelInValidLocationX, "labelInValidLocationX");
            this.labelInValidLocationX.Name = "labelInValidLocationX";
            // 
            // labelInValidLocationSRVTime
            // 
            resources.ApplyResources(this.labelInValidLocationSRVTime, "labelInValidLocationSRVTime");
            this.labelInValidLocationSRVTime.Name = "labelInValidLocationSRVTime";
            // 
            // labelInValidLocationGPSTime
            // 
            resources.ApplyResources(this.labelInValidLocationGPSTime, "labelInValidLocationGPSTime");
            this.labelInValidLocationGPSTime.Name = "labelInValidLocationGPSTime";
            // 
            // textBoxInValidLocation
            // 
            resources.ApplyResources(this.textBoxInValidLocation, "textBoxInValidLocation");
            this.textBoxInValidLocation.Name = "textBoxInValidLocation";
            this.textBoxInValidLocation.ReadOnly = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.labelInValidLocationSRC);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelInValidLocationSRC
            // 
            resources.ApplyResources(this.labelInValidLocationSRC, "labelInValidLocationSRC");
            this.labelInValidLocationSRC.Name = "labelInValidLocationSRC";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tabPageLocationSources
            // 
            this.tabPageLocationSources.Controls.Add(this.panelGPRSLocation);
            this.tabPageLocationSources.Controls.Add(this.splitter4);
            this.tabPageLocationSources.Controls.Add(this.panelSMSLocation);
            resources.ApplyResources(this.tabPageLocationSources, "tabPageLocationSources");
            this.tabPageLocationSources.Name = "tabPageLocationSources";
            this.tabPageLocationSources.UseVisualStyleBackColor = true;
            // 
            // panelSMSLocation
            // 
            this.panelSMSLocation.Controls.Add(this.panel4);
            this.panelSMSLocation.Controls.Add(this.panel5);
            resources.ApplyResources(this.panelSMSLocation, "panelSMSLocation");
            this.panelSMSLocation.Name = "panelSMSLocation";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.labelSMSLocationGPSTime);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.labelSMSLocationSVRTime);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.labelSMSLocationX);
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.labelSMSLocationY);
            this.panel4.Controls.Add(this.textBoxSMSLocation);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // labelSMSLocationY
            // 
            resources.ApplyResources(this.labelSMSLocationY, "labelSMSLocationY");
            this.labelSMSLocationY.Name = "labelSMSLocationY";
            // 
            // labelSMSLocationX
            // 
            resources.ApplyResources(this.labelSMSLocationX, "labelSMSLocationX");
            this.labelSMSLocationX.Name = "labelSMSLocationX";
            // 
            // labelSMSLocationSVRTime
            // 
            resources.ApplyResources(this.labelSMSLocationSVRTime, "labelSMSLocationSVRTime");
            this.labelSMSLocationSVRTime.Name = "labelSMSLocationSVRTime";
            // 
            // labelSMSLocationGPSTime
            // 
            resources.ApplyResources(this.labelSMSLocationGPSTime, "labelSMSLocationGPSTime");
            this.labelSMSLocationGPSTime.Name = "labelSMSLocationGPSTime";
            // 
            // textBoxSMSLocation
            // 
            resources.ApplyResources(this.textBoxSMSLocation, "textBoxSMSLocation");
            this.textBoxSMSLocation.Name = "textBoxSMSLocation";
            this.textBoxSMSLocation.ReadOnly = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.labelSmsLocationStatus);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // labelSmsLocationStatus
            // 
            resources.ApplyResources(this.labelSmsLocationStatus, "labelSmsLocationStatus");
            this.labelSmsLocationStatus.Name = "labelSmsLocationStatus";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // splitter4
            // 
            resources.ApplyResources(this.splitter4, "splitter4");
            this.splitter4.Name = "splitter4";
            this.splitter4.TabStop = false;
            // 
            // panelGPRSLocation
            // 
            this.panelGPRSLocation.Controls.Add(this.panel7);
            this.panelGPRSLocation.Controls.Add(this.panel8);
            resources.ApplyResources(this.panelGPRSLocation, "panelGPRSLocation");
            this.panelGPRSLocation.Name = "panelGPRSLocation";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label35);
            this.panel7.Controls.Add(this.labelGPRSLocationGPSTime);
            this.panel7.Controls.Add(this.label36);
            this.panel7.Controls.Add(this.labelGPRSLocationSVRTime);
            this.panel7.Controls.Add(this.label37);
            this.panel7.Controls.Add(this.labelGPRSLocationX);
            this.panel7.Controls.Add(this.label38);
            this.panel7.Controls.Add(this.labelGPRSLocationY);
            this.panel7.Controls.Add(this.textBoxGPRSLocation);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // labelGPRSLocationY
            // 
            resources.ApplyResources(this.labelGPRSLocationY, "labelGPRSLocationY");
            this.labelGPRSLocationY.Name = "labelGPRSLocationY";
            // 
            // labelGPRSLocationX
            // 
            resources.ApplyResources(this.labelGPRSLocationX, "labelGPRSLocationX");
            this.labelGPRSLocationX.Name = "labelGPRSLocationX";
            // 
            // labelGPRSLocationSVRTime
            // 
            resources.ApplyResources(this.labelGPRSLocationSVRTime, "labelGPRSLocationSVRTime");
            this.labelGPRSLocationSVRTime.Name = "labelGPRSLocationSVRTime";
            // 
            // labelGPRSLocationGPSTime
            // 
            resources.ApplyResources(this.labelGPRSLocationGPSTime, "labelGPRSLocationGPSTime");
            this.labelGPRSLocationGPSTime.Name = "labelGPRSLocationGPSTime";
            // 
            // textBoxGPRSLocation
            // 
            resources.ApplyResources(this.textBoxGPRSLocation, "textBoxGPRSLocation");
            this.textBoxGPRSLocation.Name = "textBoxGPRSLocation";
            this.textBoxGPRSLocation.ReadOnly = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label40);
            this.panel8.Controls.Add(this.labelGPRSLocationStatus);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // labelGPRSLocationStatus
            // 
            resources.ApplyResources(this.labelGPRSLocationStatus, "labelGPRSLocationStatus");
            this.labelGPRSLocationStatus.Name = "labelGPRSLocationStatus";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // tabPageNearestLocations
            // 
            this.tabPageNearestLocations.Controls.Add(this.dataGridViewNearestLocations);
            resources.ApplyResources(this.tabPageNearestLocations, "tabPageNearestLocations");
            this.tabPageNearestLocations.Name = "tabPageNearestLocations";
            this.tabPageNearestLocations.UseVisualStyleBackColor = true;
            // 
            // dataGridViewNearestLocations
            // 
            this.dataGridViewNearestLocations.AllowUserToAddRows = false;
            this.dataGridViewNearestLocations.AllowUserToDeleteRows = false;
            this.dataGridViewNearestLocations.AutoGenerateColumns = false;
            this.dataGridViewNearestLocations.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewNearestLocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.yDataGridViewTextBoxColumn,
            this.xDataGridViewTextBoxColumn,
            this.distanceKmDataGridViewTextBoxColumn,
            this.distanceMetersDataGridViewTextBoxColumn,
            this.locationDataGridViewTextBoxColumn,
            this.roadDataGridViewTextBoxColumn,
            this.areaDataGridViewTextBoxColumn,
            this.cityDataGridViewTextBoxColumn,
            this.districtDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.countryDataGridViewTextBoxColumn,
            this.uIDDataGridViewTextBoxColumn2,
            this.tStampDataGridViewTextBoxColumn3});
            this.dataGridViewNearestLocations.DataSource = this.bsNearestLocations;
            resources.ApplyResources(this.dataGridViewNearestLocations, "dataGridViewNearestLocations");
            this.dataGridViewNearestLocations.MultiSelect = false;
            this.dataGridViewNearestLocations.Name = "dataGridViewNearestLocations";
            this.dataGridViewNearestLocations.ReadOnly = true;
            this.dataGridViewNearestLocations.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewNearestLocations_RowHeaderMouseDoubleClick);
            // 
            // yDataGridViewTextBoxColumn
            // 
            this.yDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
            resources.ApplyResources(this.yDataGridViewTextBoxColumn, "yDataGridViewTextBoxColumn");
            this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
            this.yDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // xDataGridViewTextBoxColumn
            // 
            this.xDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
            resources.ApplyResources(this.xDataGridViewTextBoxColumn, "xDataGridViewTextBoxColumn");
            this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
            this.xDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // distanceKmDataGridViewTextBoxColumn
            // 
            this.distanceKmDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.distanceKmDataGridViewTextBoxColumn.DataPropertyName = "DistanceKm";
            resources.ApplyResources(this.distanceKmDataGridViewTextBoxColumn, "distanceKmDataGridViewTextBoxColumn");
            this.distanceKmDataGridViewTextBoxColumn.Name = "distanceKmDataGridViewTextBoxColumn";
            this.distanceKmDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // distanceMetersDataGridViewTextBoxColumn
            // 
            this.distanceMetersDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.distanceMetersDataGridViewTextBoxColumn.DataPropertyName = "DistanceMeters";
            resources.ApplyResources(this.distanceMetersDataGridViewTextBoxColumn, "distanceMetersDataGridViewTextBoxColumn");
            this.distanceMetersDataGridViewTextBoxColumn.Name = "distanceMetersDataGridViewTextBoxColumn";
            this.distanceMetersDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            resources.ApplyResources(this.locationDataGridViewTextBoxColumn, "locationDataGridViewTextBoxColumn");
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            this.locationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // roadDataGridViewTextBoxColumn
            // 
            this.roadDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.roadDataGridViewTextBoxColumn.DataPropertyName = "Road";
            resources.ApplyResources(this.roadDataGridViewTextBoxColumn, "roadDataGridViewTextBoxColumn");
            this.roadDataGridViewTextBoxColumn.Name = "roadDataGridViewTextBoxColumn";
            this.roadDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // areaDataGridViewTextBoxColumn
            // 
            this.areaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.areaDataGridViewTextBoxColumn.DataPropertyName = "Area";
            resources.ApplyResources(this.areaDataGridViewTextBoxColumn, "areaDataGridViewTextBoxColumn");
            this.areaDataGridViewTextBoxColumn.Name = "areaDataGridViewTextBoxColumn";
            this.areaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cityDataGridViewTextBoxColumn
            // 
            this.cityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cityDataGridViewTextBoxColumn.DataPropertyName = "City";
            resources.ApplyResources(this.cityDataGridViewTextBoxColumn, "cityDataGridViewTextBoxColumn");
            this.cityDataGridViewTextBoxColumn.Name = "cityDataGridViewTextBoxColumn";
            this.cityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // districtDataGridViewTextBoxColumn
            // 
            this.districtDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.districtDataGridViewTextBoxColumn.DataPropertyName = "District";
            resources.ApplyResources(this.districtDataGridViewTextBoxColumn, "districtDataGridViewTextBoxColumn");
            this.districtDataGridViewTextBoxColumn.Name = "districtDataGridViewTextBoxColumn";
            this.districtDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            resources.ApplyResources(this.stateDataGridViewTextBoxColumn, "stateDataGridViewTextBoxColumn");
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // countryDataGridViewTextBoxColumn
            // 
            this.countryDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.countryDataGridViewTextBoxColumn.DataPropertyName = "Country";
            resources.ApplyResources(this.countryDataGridViewTextBoxColumn, "countryDataGridViewTextBoxColumn");
            this.countryDataGridViewTextBoxColumn.Name = "countryDataGridViewTextBoxColumn";
            this.countryDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // uIDDataGridViewTextBoxColumn2
            // 
            this.uIDDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uIDDataGridViewTextBoxColumn2.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn2, "uIDDataGridViewTextBoxColumn2");
            this.uIDDataGridViewTextBoxColumn2.Name = "uIDDataGridViewTextBoxColumn2";
            this.uIDDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn3
            // 
            this.tStampDataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tStampDataGridViewTextBoxColumn3.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn3, "tStampDataGridViewTextBoxColumn3");
            this.tStampDataGridViewTextBoxColumn3.Name = "tStampDataGridViewTextBoxColumn3";
            this.tStampDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bsNearestLocations
            // 
            this.bsNearestLocations.AllowNew = false;
            this.bsNearestLocations.DataSource = typeof(DaldaTra.GeoLocations.GeoLocation);
            // 
            // tabPageHistoryLocations
            // 
            this.tabPageHistoryLocations.Controls.Add(this.dataGridViewHistoryLocations);
            resources.ApplyResources(this.tabPageHistoryLocations, "tabPageHistoryLocations");
            this.tabPageHistoryLocations.Name = "tabPageHistoryLocations";
            this.tabPageHistoryLocations.UseVisualStyleBackColor = true;
            // 
            // dataGridViewHistoryLocations
            // 
            this.dataGridViewHistoryLocations.AllowUserToAddRows = false;
            this.dataGridViewHistoryLocations.AllowUserToDeleteRows = false;
            this.dataGridViewHistoryLocations.AutoGenerateColumns = false;
            this.dataGridViewHistoryLocations.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewHistoryLocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.historyTimeLocalDataGridViewTextBoxColumn,
            this.gPSTimeLocalDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn2,
            this.regNoDataGridViewTextBoxColumn2,
            this.Latitude,
            this.nSDataGridViewTextBoxColumn,
            this.Longitude,
            this.eWDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn2,
            this.Location,
            this.speedDataGridViewTextBoxColumn,
            this.directionDataGridViewTextBoxColumn,
            this.odometerDataGridViewTextBoxColumn,
            this.heightDataGridViewTextBoxColumn,
            this.Jammer,
            this.SOS,
            this.Idle,
            this.OverSpeed,
            this.Geofence,
            this.Towing,
            this.ArmDoorOpened,
            this.ArmIgnitioned,
            this.LowBattery,
            this.PowerRemoved,
            this.SimChanged,
            this.UnauthorizedSMS,
            this.DINP1Tag,
            this.DINP1,
            this.DINP2Tag,
            this.DINP2,
            this.DINP3Tag,
            this.DINP3,
            this.DINP4Tag,
            this.DINP4,
            this.DOUT1Tag,
            this.DOUT1,
            this.DOUT2Tag,
            this.DOUT2,
            this.DOUT3Tag,
            this.DOUT3,
            this.DOUT4Tag,
            this.DOUT4,
            this.AINP1Tag,
            this.AINP1VAL,
            this.AINP1Unit,
            this.AINP2Tag,
            this.AINP2VAL,
            this.AINP2Unit,
            this.AINP3Tag,
            this.AINP3VAL,
            this.AINP3Unit,
            this.AINP4Tag,
            this.AINP4VAL,
            this.AINP4Unit,
            this.SettingsTag,
            this.sRCDataGridViewTextBoxColumn});
            this.dataGridViewHistoryLocations.DataSource = this.bsHistoryLocations;
            resources.ApplyResources(this.dataGridViewHistoryLocations, "dataGridViewHistoryLocations");
            this.dataGridViewHistoryLocations.MultiSelect = false;
            this.dataGridViewHistoryLocations.Name = "dataGridViewHistoryLocations";
            this.dataGridViewHistoryLocations.ReadOnly = true;
            this.dataGridViewHistoryLocations.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHistoryLocations_RowHeaderMouseDoubleClick);
            // 
            // historyTimeLocalDataGridViewTextBoxColumn
            // 
            this.historyTimeLocalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.historyTimeLocalDataGridViewTextBoxColumn.DataPropertyName = "HistoryTimeLocal";
            resources.ApplyResources(this.historyTimeLocalDataGridViewTextBoxColumn, "historyTimeLocalDataGridViewTextBoxColumn");
            this.historyTimeLocalDataGridViewTextBoxColumn.Name = "historyTimeLocalDataGridViewTextBoxColumn";
            this.historyTimeLocalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // gPSTimeLocalDataGridViewTextBoxColumn
            // 
            this.gPSTimeLocalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gPSTimeLocalDataGridViewTextBoxColumn.DataPropertyName = "GPSTimeLocal";
            resources.ApplyResources(this.gPSTimeLocalDataGridViewTextBoxColumn, "gPSTimeLocalDataGridViewTextBoxColumn");
            this.gPSTimeLocalDataGridViewTextBoxColumn.Name = "gPSTimeLocalDataGridViewTextBoxColumn";
            this.gPSTimeLocalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vehicleIDDataGridViewTextBoxColumn2
            // 
            this.vehicleIDDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.vehicleIDDataGridViewTextBoxColumn2.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn2, "vehicleIDDataGridViewTextBoxColumn2");
            this.vehicleIDDataGridViewTextBoxColumn2.Name = "vehicleIDDataGridViewTextBoxColumn2";
            this.vehicleIDDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // regNoDataGridViewTextBoxColumn2
            // 
            this.regNoDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.regNoDataGridViewTextBoxColumn2.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn2, "regNoDataGridViewTextBoxColumn2");
            this.regNoDataGridViewTextBoxColumn2.Name = "regNoDataGridViewTextBoxColumn2";
            this.regNoDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Latitude
            // 
            this.Latitude.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Latitude.DataPropertyName = "Latitude";
            resources.ApplyResources(this.Latitude, "Latitude");
            this.Latitude.Name = "Latitude";
            this.Latitude.ReadOnly = true;
            // 
            // nSDataGridViewTextBoxColumn
            // 
            this.nSDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nSDataGridViewTextBoxColumn.DataPropertyName = "NS";
            resources.ApplyResources(this.nSDataGridViewTextBoxColumn, "nSDataGridViewTextBoxColumn");
            this.nSDataGridViewTextBoxColumn.Name = "nSDataGridViewTextBoxColumn";
            this.nSDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Longitude
            // 
            this.Longitude.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Longitude.DataPropertyName = "Longitude";
            resources.ApplyResources(this.Longitude, "Longitude");
            this.Longitude.Name = "Longitude";
            this.Longitude.ReadOnly = true;
            // 
            // eWDataGridViewTextBoxColumn
            // 
            this.eWDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.eWDataGridViewTextBoxColumn.DataPropertyName = "EW";
            resources.ApplyResources(this.eWDataGridViewTextBoxColumn, "eWDataGridViewTextBoxColumn");
            this.eWDataGridViewTextBoxColumn.Name = "eWDataGridViewTextBoxColumn";
            this.eWDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // statusDataGridViewTextBoxColumn2
            // 
            this.statusDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.statusDataGridViewTextBoxColumn2.DataPropertyName = "Status";
            resources.ApplyResources(this.statusDataGridViewTextBoxColumn2, "statusDataGridViewTextBoxColumn2");
            this.statusDataGridViewTextBoxColumn2.Name = "statusDataGridViewTextBoxColumn2";
            this.statusDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Location
            // 
            this.Location.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Location.DataPropertyName = "Location";
            resources.ApplyResources(this.Location, "Location");
            this.Location.Name = "Location";
            this.Location.ReadOnly = true;
            // 
            // speedDataGridViewTextBoxColumn
            // 
            this.speedDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.speedDataGridViewTextBoxColumn.DataPropertyName = "Speed";
            resources.ApplyResources(this.speedDataGridViewTextBoxColumn, "speedDataGridViewTextBoxColumn");
            this.speedDataGridViewTextBoxColumn.Name = "speedDataGridViewTextBoxColumn";
            this.speedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // directionDataGridViewTextBoxColumn
            // 
            this.directionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.directionDataGridViewTextBoxColumn.DataPropertyName = "Direction";
            resources.ApplyResources(this.directionDataGridViewTextBoxColumn, "directionDataGridViewTextBoxColumn");
            this.directionDataGridViewTextBoxColumn.Name = "directionDataGridViewTextBoxColumn";
            this.directionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // odometerDataGridViewTextBoxColumn
            // 
            this.odometerDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.odometerDataGridViewTextBoxColumn.DataPropertyName = "Odometer";
            resources.ApplyResources(this.odometerDataGridViewTextBoxColumn, "odometerDataGridViewTextBoxColumn");
            this.odometerDataGridViewTextBoxColumn.Name = "odometerDataGridViewTextBoxColumn";
            this.odometerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "Height";
            resources.ApplyResources(this.heightDataGridViewTextBoxColumn, "heightDataGridViewTextBoxColumn");
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            this.heightDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Jammer
            // 
            this.Jammer.DataPropertyName = "Jammer";
            resources.ApplyResources(this.Jammer, "Jammer");
            this.Jammer.Name = "Jammer";
            this.Jammer.ReadOnly = true;
            // 
            // SOS
            // 
            this.SOS.DataPropertyName = "SOS";
            resources.ApplyResources(this.SOS, "SOS");
            this.SOS.Name = "SOS";
            this.SOS.ReadOnly = true;
            // 
            // Idle
            // 
            this.Idle.DataPropertyName = "Idle";
            resources.ApplyResources(this.Idle, "Idle");
            this.Idle.Name = "Idle";
            this.Idle.ReadOnly = true;
            // 
            // OverSpeed
            // 
            this.OverSpeed.DataPropertyName = "OverSpeed";
            resources.ApplyResources(this.OverSpeed, "OverSpeed");
            this.OverSpeed.Name = "OverSpeed";
            this.OverSpeed.ReadOnly = true;
            // 
            // Geofence
            // 
            this.Geofence.DataPropertyName = "Geofence";
            resources.ApplyResources(this.Geofence, "Geofence");
            this.Geofence.Name = "Geofence";
            this.Geofence.ReadOnly = true;
            // 
            // Towing
            // 
            this.Towing.DataPropertyName = "Towing";
            resources.ApplyResources(this.Towing, "Towing");
            this.Towing.Name = "Towing";
            this.Towing.ReadOnly = true;
            // 
            // ArmDoorOpened
            // 
            this.ArmDoorOpened.DataPropertyName = "ArmDoorOpened";
            resources.ApplyResources(this.ArmDoorOpened, "ArmDoorOpened");
            this.ArmDoorOpened.Name = "ArmDoorOpened";
            this.ArmDoorOpened.ReadOnly = true;
            // 
            // ArmIgnitioned
            // 
            this.ArmIgnitioned.DataPropertyName = "ArmIgnitioned";
            resources.ApplyResources(this.ArmIgnitioned, "ArmIgnitioned");
            this.ArmIgnitioned.Name = "ArmIgnitioned";
            this.ArmIgnitioned.ReadOnly = true;
            // 
            // LowBattery
            // 
            this.LowBattery.DataPropertyName = "LowBattery";
            resources.ApplyResources(this.LowBattery, "LowBattery");
            this.LowBattery.Name = "LowBattery";
            this.LowBattery.ReadOnly = true;
            // 
            // PowerRemoved
            // 
            this.PowerRemoved.DataPropertyName = "PowerRemoved";
            resources.ApplyResources(this.PowerRemoved, "PowerRemoved");
            this.PowerRemoved.Name = "PowerRemoved";
            this.PowerRemoved.ReadOnly = true;
            // 
            // SimChanged
            // 
            this.SimChanged.DataPropertyName = "SimChanged";
            resources.ApplyResources(this.SimChanged, "SimChanged");
            this.SimChanged.Name = "SimChanged";
            this.SimChanged.ReadOnly = true;
            // 
            // UnauthorizedSMS
            // 
            this.UnauthorizedSMS.DataPropertyName = "UnauthorizedSMS";
            resources.ApplyResources(this.UnauthorizedSMS, "UnauthorizedSMS");
            this.UnauthorizedSMS.Name = "UnauthorizedSMS";
            this.UnauthorizedSMS.ReadOnly = true;
            // 
            // DINP1Tag
            // 
            this.DINP1Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DINP1Tag.DataPropertyName = "DINP1Tag";
            resources.ApplyResources(this.DINP1Tag, "DINP1Tag");
            this.DINP1Tag.Name = "DINP1Tag";
            this.DINP1Tag.ReadOnly = true;
            // 
            // DINP1
            // 
            this.DINP1.DataPropertyName = "DINP1";
            resources.ApplyResources(this.DINP1, "DINP1");
            this.DINP1.Name = "DINP1";
            this.DINP1.ReadOnly = true;
            // 
            // DINP2Tag
            // 
            this.DINP2Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DINP2Tag.DataPropertyName = "DINP2Tag";
            resources.ApplyResources(this.DINP2Tag, "DINP2Tag");
            this.DINP2Tag.Name = "DINP2Tag";
            this.DINP2Tag.ReadOnly = true;
            // 
            // DINP2
            // 
            this.DINP2.DataPropertyName = "DINP2";
            resources.ApplyResources(this.DINP2, "DINP2");
            this.DINP2.Name = "DINP2";
            this.DINP2.ReadOnly = true;
            // 
            // DINP3Tag
            // 
            this.DINP3Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DINP3Tag.DataPropertyName = "DINP3Tag";
            resources.ApplyResources(this.DINP3Tag, "DINP3Tag");
            this.DINP3Tag.Name = "DINP3Tag";
            this.DINP3Tag.ReadOnly = true;
            // 
            // DINP3
            // 
            this.DINP3.DataPropertyName = "DINP3";
            resources.ApplyResources(this.DINP3, "DINP3");
            this.DINP3.Name = "DINP3";
            this.DINP3.ReadOnly = true;
            // 
            // DINP4Tag
            // 
            this.DINP4Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DINP4Tag.DataPropertyName = "DINP4Tag";
            resources.ApplyResources(this.DINP4Tag, "DINP4Tag");
            this.DINP4Tag.Name = "DINP4Tag";
            this.DINP4Tag.ReadOnly = true;
            // 
            // DINP4
            // 
            this.DINP4.DataPropertyName = "DINP4";
            resources.ApplyResources(this.DINP4, "DINP4");
            this.DINP4.Name = "DINP4";
            this.DINP4.ReadOnly = true;
            // 
            // DOUT1Tag
            // 
            this.DOUT1Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DOUT1Tag.DataPropertyName = "DOUT1Tag";
            resources.ApplyResources(this.DOUT1Tag, "DOUT1Tag");
            this.DOUT1Tag.Name = "DOUT1Tag";
            this.DOUT1Tag.ReadOnly = true;
            // 
            // DOUT1
            // 
            this.DOUT1.DataPropertyName = "DOUT1";
            resources.ApplyResources(this.DOUT1, "DOUT1");
            this.DOUT1.Name = "DOUT1";
            this.DOUT1.ReadOnly = true;
            // 
            // DOUT2Tag
            // 
            this.DOUT2Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DOUT2Tag.DataPropertyName = "DOUT2Tag";
            resources.ApplyResources(this.DOUT2Tag, "DOUT2Tag");
            this.DOUT2Tag.Name = "DOUT2Tag";
            this.DOUT2Tag.ReadOnly = true;
            // 
            // DOUT2
            // 
            this.DOUT2.DataPropertyName = "DOUT2";
            resources.ApplyResources(this.DOUT2, "DOUT2");
            this.DOUT2.Name = "DOUT2";
            this.DOUT2.ReadOnly = true;
            // 
            // DOUT3Tag
            // 
            this.DOUT3Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DOUT3Tag.DataPropertyName = "DOUT3Tag";
            resources.ApplyResources(this.DOUT3Tag, "DOUT3Tag");
            this.DOUT3Tag.Name = "DOUT3Tag";
            this.DOUT3Tag.ReadOnly = true;
            // 
            // DOUT3
            // 
            this.DOUT3.DataPropertyName = "DOUT3";
            resources.ApplyResources(this.DOUT3, "DOUT3");
            this.DOUT3.Name = "DOUT3";
            this.DOUT3.ReadOnly = true;
            // 
            // DOUT4Tag
            // 
            this.DOUT4Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DOUT4Tag.DataPropertyName = "DOUT4Tag";
            resources.ApplyResources(this.DOUT4Tag, "DOUT4Tag");
            this.DOUT4Tag.Name = "DOUT4Tag";
            this.DOUT4Tag.ReadOnly = true;
            // 
            // DOUT4
            // 
            this.DOUT4.DataPropertyName = "DOUT4";
            resources.ApplyResources(this.DOUT4, "DOUT4");
            this.DOUT4.Name = "DOUT4";
            this.DOUT4.ReadOnly = true;
            // 
            // AINP1Tag
            // 
            this.AINP1Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP1Tag.DataPropertyName = "AINP1Tag";
            resources.ApplyResources(this.AINP1Tag, "AINP1Tag");
            this.AINP1Tag.Name = "AINP1Tag";
            this.AINP1Tag.ReadOnly = true;
            // 
            // AINP1VAL
            // 
            this.AINP1VAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP1VAL.DataPropertyName = "AINP1VAL";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Format = "0.00";
            this.AINP1VAL.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.AINP1VAL, "AINP1VAL");
            this.AINP1VAL.Name = "AINP1VAL";
            this.AINP1VAL.ReadOnly = true;
            // 
            // AINP1Unit
            // 
            this.AINP1Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP1Unit.DataPropertyName = "AINP1Unit";
            resources.ApplyResources(this.AINP1Unit, "AINP1Unit");
            this.AINP1Unit.Name = "AINP1Unit";
            this.AINP1Unit.ReadOnly = true;
            // 
            // AINP2Tag
            // 
            this.AINP2Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP2Tag.DataPropertyName = "AINP2Tag";
            resources.ApplyResources(this.AINP2Tag, "AINP2Tag");
            this.AINP2Tag.Name = "AINP2Tag";
            this.AINP2Tag.ReadOnly = true;
            // 
            // AINP2VAL
            // 
            this.AINP2VAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP2VAL.DataPropertyName = "AINP2VAL";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Format = "0.00";
            this.AINP2VAL.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.AINP2VAL, "AINP2VAL");
            this.AINP2VAL.Name = "AINP2VAL";
            this.AINP2VAL.ReadOnly = true;
            // 
            // AINP2Unit
            // 
            this.AINP2Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP2Unit.DataPropertyName = "AINP2Unit";
            resources.ApplyResources(this.AINP2Unit, "AINP2Unit");
            this.AINP2Unit.Name = "AINP2Unit";
        }
    }
}
