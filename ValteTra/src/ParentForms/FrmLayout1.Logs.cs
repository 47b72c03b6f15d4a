/*
 * Loads paged member logs and drives the map view for the main form. LoadLogsPages asks the logs
 * service for a record count and queues GenerateLogsPages. LoadUserLogsOfTheDay fetches one page
 * of MemberLog rows into bindingSourceUserLogs. Both choose a query from the vehicle checkboxes,
 * the tree selection and the date picker, start it asynchronously, wait while pumping UI messages,
 * then close the shared m_MemberLogsProxy channel and clear the field. FillMapViewTypes fills the
 * view combo with translated labels over fixed keys, and LoadMap turns the chosen key, tree
 * selection and settings into a maps page URL shown in the embedded WebView2 or a new window.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Reporting.WinForms;
using ValteTra.Forms.Miscllaneous;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.LogsManagement;
using DaldaTra.VehiclesManagement;
using DaldaTra.VehiclesManagement.Vehicles;

namespace ValteTra.Forms.ParentForms
{
	public partial class FrmLayout1 : Form
	{
		/// <summary>
		/// Counts the log records that match the current filter, shows the total and, on success,
		/// posts GenerateLogsPages. There are three queries: one vehicle's whole history, one
		/// vehicle on the picked day, or the member's groups on the picked day.
		/// </summary>
		private void LoadLogsPages()
		{
			// Called from a worker thread, the method re-posts itself to the UI thread and
			// returns, because every step below touches controls.
			if(InvokeRequired)
			{
				BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadLogsPages));
				return;
			}

			xSetStatus("Generating pages ...");
			xShowProcessing();
			// Cleared first, so a failed or skipped count never leaves the previous total on
			// screen.
			labelLogsCount.Text = "";
            if(checkBoxLogsVehicle.Checked)
            {
				// If the vehicle filter is on but no node is selected, no request or prompt
				// follows, and only the processing indicator is hidden at the end.
				TreeNode selectedNode = treeViewVehicles.SelectedNode;
				if(selectedNode != null)
				{
					// TreeNode.Level is zero-based, and in this tree depth 2 holds vehicles, whose
					// Tag is a VehicleTag. Depth 1 holds groups, as LoadMap also assumes.
					if(selectedNode.Level == 2) //Vehicle is selected
					{
						if(selectedNode != null)
						{
							if(selectedNode.Tag != null)
							{
								// The "all" checkbox drops the date range and counts every log of
								// the vehicle.
								if(checkBoxLogsVehicleAll.Checked)
								{
									try
									{
										VehicleTag vehicleTag = (VehicleTag)selectedNode.Tag;

										// The Begin/End pair is the asynchronous form of the count
										// call, so the request runs off the UI thread while this
										// thread waits below.
										IAsyncResult iar = MemberLogsProxy.BeginGetLogsOfVehicleCount(vehicleTag.VehicleID, null, null);

										// Polls completion and pumps the message queue so the form
										// keeps repainting. The 5 ms sleep keeps the loop from
										// spinning a core. Other UI handlers can run during this
										// wait.
										while(!iar.IsCompleted)
										{
											Application.DoEvents();
											Thread.Sleep(5);
										}
										
										// The count is kept in m_LogsRecordCount, not only
										// printed, so it is still available after this method
										// returns.
										m_LogsRecordCount = MemberLogsProxy.EndGetLogsOfVehicleCount(iar);				
										labelLogsCount.Text = string.Format("total records = {0}", m_LogsRecordCount);
										// Posted rather than called, so page generation runs only
										// after this method returns. By then the finally block has
										// closed the proxy and cleared the field.
										BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(GenerateLogsPages));
									}
									catch(Exception ex)
									{
										// On failure the reason goes to the status bar and the
										// log, and GenerateLogsPages is never queued, so the page
										// list is not rebuilt.
										xSetStatus(string.Format("{0} {1}", "Failed to load logs history.", ex.Message));
										Util.Log("Failed to load logs history. Server might be unreachable.", ex);
									}
									finally
									{
										// Runs on success and on failure. It unhooks the Faulted
										// handler before closing so the closed channel no longer
										// holds a reference to the form, then nulls the field.
										if(m_MemberLogsProxy != null)
										{
											((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
											((ICommunicationObject)m_MemberLogsProxy).Close();
										}
										m_MemberLogsProxy = null;
									}
								}
								else
								{
									try
									{
										// Builds the picked day's bounds in local time, from
										// 00:00:00 to 23:59:59. Any time part of the picker value
										// is discarded.
										DateTime dt1 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 0, 0, 0);
										DateTime dt2 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 23, 59, 59);

										VehicleTag vehicleTag = (VehicleTag)selectedNode.Tag;

										// The bounds have an unspecified Kind, so ToUniversalTime
										// treats them as local. At UTC+2, local 00:00:00 becomes
										// 22:00:00 of the previous day in UTC.
										IAsyncResult iar = MemberLogsProxy.BeginGetLogsOfVehicleOfTheDayCount(vehicleTag.VehicleID, dt1.ToUniversalTime(), dt2.ToUniversalTime(), null, null);										

										while(!iar.IsCompleted)
										{
											Application.DoEvents();
											Thread.Sleep(5);
										}

										m_LogsRecordCount = MemberLogsProxy.EndGetLogsOfVehicleOfTheDayCount(iar);
										labelLogsCount.Text = string.Format("total records = {0}", m_LogsRecordCount);										
										BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(GenerateLogsPages));
									}
									catch(Exception ex)
									{
										xSetStatus(string.Format("{0} {1}", "Failed to load logs history.", ex.Message));
										Util.Log("Failed to load logs history. Server might be unreachable.", ex);
									}
									finally
									{
										((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
										((ICommunicationObject)m_MemberLogsProxy).Close();
										m_MemberLogsProxy = null;
									}
								}
							}
							else
							{
								// A vehicle-level node without a Tag cannot supply a vehicle id,
								// so the user is prompted instead of sending a request.
								MessageBox.Show("Select vehicle from tree to load logs history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);	
								xSetStatus("Select vehicle from tree to load logs history.");	
							}
						}
						else
						{
							MessageBox.Show("Select vehicle from tree to load logs history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							xSetStatus("Select vehicle from tree to load logs history.");	
						}
					}
					else
					{
						// A group or root node is selected while the vehicle filter is on.
						MessageBox.Show("Select vehicle from tree to load logs history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);		
						xSetStatus("Select vehicle from tree to load logs history.");		
					}
				}
			}
			else
			{
				// Without the vehicle filter, the day's logs are counted across every group in the
				// member's profile.
				try
				{
					DateTime dt1 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 0, 0, 0);
					DateTime dt2 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 23, 59, 59);

					IAsyncResult iar = MemberLogsProxy.BeginGetLogsOfTheDayCount(Util.MemberProfile.Groups, dt1.ToUniversalTime(), dt2.ToUniversalTime(), null, null);
					
					while(!iar.IsCompleted)
					{
						Application.DoEvents();
						Thread.Sleep(5);
					}
					
					m_LogsRecordCount = MemberLogsProxy.EndGetLogsOfTheDayCount(iar);
					labelLogsCount.Text = string.Format("total records = {0}", m_LogsRecordCount);
					BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(GenerateLogsPages));
				}
				catch(Exception ex)
				{
					xSetStatus(string.Format("{0} {1}", "Failed to load logs history.", ex.Message));
					Util.Log("Failed to load logs history. Server might be unreachable.", ex);
				}
				finally
				{
					((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
					((ICommunicationObject)m_MemberLogsProxy).Close();
					m_MemberLogsProxy = null;
				}
			}

			// Reached on every path, including prompts and failures, so the processing indicator
			// never stays visible.
			xHideProcessing();			
		}

		/// <summary>
		/// Loads one page of logs into the grid using the same three filters as LoadLogsPages.
		/// pagenum is treated as 1-based, because page 1 starts at offset (1 - 1) * pagesize = 0.
		/// </summary>
		private void LoadUserLogsOfTheDay(int pagenum, int pagesize)
		{
			if(InvokeRequired)
			{
				// The paging delegate carries both arguments across to the UI thread call.
				BeginInvoke(new dlg_PagingMethod(LoadUserLogsOfTheDay), pagenum, pagesize);
				return;
			}

			xSetStatus("Loading logs ...");
			xShowProcessing();
			// The grid is emptied before the request, so a failed load shows no rows instead of
			// the previous page.
			bindingSourceUserLogs.DataSource = null;

			if(checkBoxLogsVehicle.Checked)
			{
				TreeNode selectedNode = treeViewVehicles.SelectedNode;
				// A null node or a non-vehicle node gets the same prompt, unlike LoadLogsPages,
				// which stays silent when nothing is selected.
				if(selectedNode != null && selectedNode.Level == 2) //Vehicle is selected
				{
					if(selectedNode != null)
					{
						if(selectedNode.Tag != null)
						{
							if(checkBoxLogsVehicleAll.Checked)
							{
								try
								{
									VehicleTag vehicleTag = (VehicleTag)selectedNode.Tag;										

									// Vehicle-wide history page with no date bounds.
									IAsyncResult iar = MemberLogsProxy.BeginGetLogsOfVehicleByPage(vehicleTag.VehicleID, pagenum, pagesize, null, null);

									while(!iar.IsCompleted)
									{
										Application.DoEvents();
										Thread.Sleep(5);
									}

									MemberLog[] MLDatas = MemberLogsProxy.EndGetLogsOfVehicleByPage(iar);
									// The returned array is bound directly, so the grid shows
									// exactly the rows of this page.
									bindingSourceUserLogs.DataSource = MLDatas;
									// The start is (pagenum - 1) * pagesize. The end is capped by
									// the rows actually returned. For page 3 of size 20 with 7
									// rows: start 40, and 7 < 20 gives end 40 + 7 = 47. A full
									// page of 20 rows gives end 3 * 20 = 60.
									labelLogsRecRange.Text = string.Format("displaying {0} to {1}", ((pagenum - 1) * pagesize), (MLDatas.Length < pagesize ? ((pagenum - 1) * pagesize) + MLDatas.Length : (pagenum * pagesize)));
									xSetStatus("Logs loaded successfully.");
								}
								catch(Exception ex)
								{
									xSetStatus(string.Format("{0} {1}", "Failed to load logs.", ex.Message));
									Util.Log("Failed to load logs. Server might be unreachable.", ex);
								}
								finally
								{
									((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
									((ICommunicationObject)m_MemberLogsProxy).Close();
									m_MemberLogsProxy = null;
								}
							}
							else
							{
								try
								{
									VehicleTag vehicleTag = (VehicleTag)selectedNode.Tag;

									DateTime dt1 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 0, 0, 0);
									DateTime dt2 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 23, 59, 59);

									// The same local-day bounds as the count query, converted to
									// UTC, so the pages line up with the total from LoadLogsPages.
									IAsyncResult iar = MemberLogsProxy.BeginGetLogsOfVehicleOfTheDayByPage(vehicleTag.VehicleID, dt1.ToUniversalTime(), dt2.ToUniversalTime(), pagenum, pagesize, null, null);

									while(!iar.IsCompleted)
									{
										Application.DoEvents();
										Thread.Sleep(5);
									}

									MemberLog[] MLDatas = MemberLogsProxy.EndGetLogsOfVehicleOfTheDayByPage(iar);
									bindingSourceUserLogs.DataSource = MLDatas;
									labelLogsRecRange.Text = string.Format("displaying {0} to {1}", ((pagenum - 1) * pagesize), (MLDatas.Length < pagesize ? ((pagenum - 1) * pagesize) + MLDatas.Length : (pagenum * pagesize)));
									xSetStatus("Logs loaded successfully.");
								}
								catch(Exception ex)
								{
									xSetStatus(string.Format("{0} {1}", "Failed to load logs.", ex.Message));
									// As in the count path, the status bar gets the exception
									// message while the log keeps the full exception.
									Util.Log("Failed to load logs. Server might be unreachable.", ex);
								}
								finally
								{
									((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
									((ICommunicationObject)m_MemberLogsProxy).Close();
									m_MemberLogsProxy = null;
								}
							}							
						}
						else
						{
							// The vehicle node has no Tag, so there is no vehicle id to page by.
							MessageBox.Show("Select vehicle from tree to load logs.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							xSetStatus("Select vehicle from tree to load logs.");
						}
					}
					else
					{
						MessageBox.Show("Select vehicle from tree to load logs.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						xSetStatus("Select vehicle from tree to load logs.");
					}
				}
				else
				{
					MessageBox.Show("Select vehicle from tree to load logs.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					xSetStatus("Select vehicle from tree to load logs.");
				}
			}
			else
			{
				try
				{
					DateTime dt1 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 0, 0, 0);
					DateTime dt2 = new DateTime(dateTimePickerLogs.Value.Year, dateTimePickerLogs.Value.Month, dateTimePickerLogs.Value.Day, 23, 59, 59);

					// Group-wide day page, scoped by the member profile's groups like the matching
					// count call.
					IAsyncResult iar = MemberLogsProxy.BeginGetLogsOfTheDayByPage(Util.MemberProfile.Groups, dt1.ToUniversalTime(), dt2.ToUniversalTime(), pagenum, pagesize, null, null);

					while(!iar.IsCompleted)
					{
						Application.DoEvents();
						Thread.Sleep(5);
					}

					MemberLog[] MLDatas = MemberLogsProxy.EndGetLogsOfTheDayByPage(iar);
					bindingSourceUserLogs.DataSource = MLDatas;
					// Same range arithmetic as the vehicle branches, using the length of this
					// page's array.
					labelLogsRecRange.Text = string.Format("displaying {0} to {1}", ((pagenum - 1) * pagesize), (MLDatas.Length < pagesize ? ((pagenum - 1) * pagesize) + MLDatas.Length : (pagenum * pagesize)));
					xSetStatus("Logs loaded successfully.");
				}
				catch(Exception ex)
				{
					xSetStatus(string.Format("{0} {1}", "Failed to load logs.", ex.Message));
					Util.Log("Failed to load logs. Server might be unreachable.", ex);
				}
				finally
				{
					((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
					((ICommunicationObject)m_MemberLogsProxy).Close();
					m_MemberLogsProxy = null;
				}
			}

			// Hides the indicator on every path, including the prompt paths that sent no request.
			xHideProcessing();
		}

		/// <summary>
		/// Fills the map-view combo. The keys stay the same in every language so LoadMap can branch
		/// on them, and only the display text changes.
		/// </summary>
		protected void FillMapViewTypes()
		{
			if(InvokeRequired)
			{
				BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(FillMapViewTypes));
				return;
			}

			// Items are cleared before the new list is bound as DataSource.
			comboBoxViews.Items.Clear();
			List<ClsListObject> MapViewList = new List<global::DaldaTra.ClsListObject>();
			// English labels. The code is compared without regard to case, so "EN" also matches.
			if(m_LanguageCode.Equals("en", StringComparison.OrdinalIgnoreCase))
			{				
				MapViewList.Add(new ClsListObject("allactive", "Show All Active Vehicles (Default)"));
				MapViewList.Add(new ClsListObject("allinactive", "Show All Inactive Vehicles"));
				MapViewList.Add(new ClsListObject("followallactive", "Follow All Active Vehicles"));
				MapViewList.Add(new ClsListObject("groupactive", "Show Group Active Vehicles"));
				MapViewList.Add(new ClsListObject("groupinactive", "Show Group Inactive Vehicles"));
				MapViewList.Add(new ClsListObject("followgroupactive", "Follow Group Active Vehicles"));
				MapViewList.Add(new ClsListObject("followsingle", "Follow Single Vehicle"));
				MapViewList.Add(new ClsListObject("group", "Show Group Vehicles"));
				MapViewList.Add(new ClsListObject("all", "Show All Vehicles"));
			}
			else if(m_LanguageCode.Equals("es-ES", StringComparison.OrdinalIgnoreCase))
			{				
				// Spanish labels use the same nine keys in the same order, so a selected index
				// means the same view in both languages.
				MapViewList.Add(new ClsListObject("allactive", "Todos los vehículos activos (por defecto)"));
				MapViewList.Add(new ClsListObject("allinactive", "Todos los vehículos inactivos"));
				MapViewList.Add(new ClsListObject("followallactive", "Siga todos los vehículos activos"));
				MapViewList.Add(new ClsListObject("groupactive", "Mostrar grupo Vehículos Activo"));
				MapViewList.Add(new ClsListObject("groupinactive", "Mostrar grupo inactivos Vehículos"));
				MapViewList.Add(new ClsListObject("followgroupactive", "Siga Grupo Vehículos Activo"));
				MapViewList.Add(new ClsListObject("followsingle", "Siga Vehículo Individual"));
				MapViewList.Add(new ClsListObject("group", "Mostrar grupo Vehículos"));
				MapViewList.Add(new ClsListObject("all", "Todos los vehículos"));				
			}

			// Any language code other than "en" or "es-ES" binds an empty list, and the combo then
			// has no views to choose.
			comboBoxViews.DataSource = MapViewList;
			// These strings must match property names on ClsListObject, or the binding cannot read
			// the key and the label.
			comboBoxViews.ValueMember = "Key";
			comboBoxViews.DisplayMember = "DisplayValue";
		}

		/// <summary>
		/// Builds a maps page URL from the chosen view, the tree selection and the client settings,
		/// then shows it in the embedded WebView2 or in a new topmost window. Any exception in
		/// building or navigating is caught and reported.
		/// </summary>
		protected void LoadMap()
		{
			if(InvokeRequired)
			{
				BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadMap));
				return;
			}

			try
			{
				// The auto-zoom checkbox is passed to the maps page as the refresh query value
				// "yes" or "no".
				string refreshVal = "no";
				if(checkBoxAutoZoom.Checked)
				{
					refreshVal = "yes";
				}
				// Default URL and title. They are replaced below when a view or nearby search is
				// chosen.
				string url = string.Format(string.Format("{0}/secure/default.aspx?polltime={1}&refresh={2}", Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime, refreshVal));	
				string winTitle = "DEFAULT VIEW";

				// Only the default-view and nearby radio buttons lead to navigation. With neither
				// checked, nothing is shown.
				if(radioButtonDefaultView.Checked)
				{
					// Branching uses the Key, not the display text, so the same code serves every
					// language filled in by FillMapViewTypes.
					string mapViewType = ((ClsListObject)comboBoxViews.SelectedItem).Key;

					if(mapViewType.Equals("allactive", StringComparison.OrdinalIgnoreCase))
					{
						url = string.Format(string.Format("{0}/secure/default.aspx?polltime={1}&refresh={2}", Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime, refreshVal));
						winTitle = "ALL ACTIVE VEHICLES";
						
						// The new-window checkbox opens a separate browser form and leaves the
						// embedded map on its current page.
						if(checkBoxNewMapWindow.Checked)
						{
							new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
						}
						else
						{                            
							// Setting Source makes the embedded WebView2 navigate to the new
							// address.
							webViewMapServer.Source = new Uri(url);
						}
					}
					else if(mapViewType.Equals("groupactive", StringComparison.OrdinalIgnoreCase))
					{
						if(treeViewVehicles.SelectedNode != null)
						{
							// Group views need a depth-1 node, whose Tag holds the group id as a
							// string.
							if(treeViewVehicles.SelectedNode.Level == 1)
							{
								string groupid = (string)treeViewVehicles.SelectedNode.Tag;
								// The group id is URL-encoded because it comes from tree data and
								// may contain characters reserved in a query string.
								url = string.Format(string.Format("{0}/secure/groupactivevehicles.aspx?groupid={1}&polltime={2}&refresh={3}", Util.ClientSettings.MapsURL, HttpUtility.UrlEncode(groupid), Util.ClientSettings.PollTime, refreshVal));
								winTitle = "GROUP ACTIVE VEHICLES";
								
								if(checkBoxNewMapWindow.Checked)
								{
									new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
								}
								else
								{                                    
									webViewMapServer.Source = new Uri(url);
								}
							}
							else
							{
								// A vehicle or root node was selected for a view that needs a
								// group.
								MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						else
						{
							MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else if(mapViewType.Equals("followallactive", StringComparison.OrdinalIgnoreCase))
					{
						// Follow-all needs no selection, so it always navigates.
						url = string.Format(string.Format("{0}/secure/followvehicles.aspx?polltime={1}&refresh={2}", Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime, refreshVal));
						winTitle = "FOLLOW ALL ACTIVE VEHICLES";
						
						if(checkBoxNewMapWindow.Checked)
						{
							new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
						}
						else
						{                            
							webViewMapServer.Source = new Uri(url);
						}
					}
					else if(mapViewType.Equals("followgroupactive", StringComparison.OrdinalIgnoreCase))
					{
						if(treeViewVehicles.SelectedNode != null)
						{
							if(treeViewVehicles.SelectedNode.Level == 1)
							{
								string groupid = (string)treeViewVehicles.SelectedNode.Tag;
								url = string.Format(string.Format("{0}/secure/followgroupvehicles.aspx?groupid={1}&polltime={2}&refresh={3}", Util.ClientSettings.MapsURL, HttpUtility.UrlEncode(groupid), Util.ClientSettings.PollTime, refreshVal));
								winTitle = "FOLLOW GROUP ACTIVE VEHICLES";
								
								if(checkBoxNewMapWindow.Checked)
								{
									new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
								}
								else
								{                                    
									webViewMapServer.Source = new Uri(url);
								}
							}
							else
							{
								MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						else
						{
							MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else if(mapViewType.Equals("followsingle", StringComparison.OrdinalIgnoreCase))
					{
						TreeNode selectedNode = treeViewVehicles.SelectedNode;
						if(selectedNode != null)
						{
							// Tag is checked before Level, so a tagless node is rejected before
							// the VehicleTag cast below.
							if(selectedNode.Tag == null)
							{
								MessageBox.Show("Select a vehicle to follow.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							else if(selectedNode.Level == 2)
							{
								VehicleTag vehicleTag = (VehicleTag)selectedNode.Tag;
								// The vehicle id is inserted without encoding, unlike group ids.
								url = string.Format(string.Format("{0}/secure/followvehicle.aspx?vehicleid={1}&polltime={2}&refresh={3}", Util.ClientSettings.MapsURL, vehicleTag.VehicleID, Util.ClientSettings.PollTime, refreshVal));
								// The window title names the followed vehicle by its registration
								// number.
								winTitle = string.Format("FOLLOW {0}", vehicleTag.RegNo);
								
								if(checkBoxNewMapWindow.Checked)
								{
									new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
								}
								else
								{                                    
									webViewMapServer.Source = new Uri(url);
								}
							}
							else
							{
								MessageBox.Show("Select a vehicle to follow.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						else
						{
							MessageBox.Show("Select a vehicle to follow.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else if(mapViewType.Equals("allinactive", StringComparison.OrdinalIgnoreCase))
					{
						// The inactive view for all vehicles also needs no selection.
						url = string.Format(string.Format("{0}/secure/allinactivevehicles.aspx?polltime={1}&refresh={2}", Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime, refreshVal));
						winTitle = "ALL INACTIVE VEHICLES";
						
						if(checkBoxNewMapWindow.Checked)
						{
							new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
						}
						else
						{                            
							webViewMapServer.Source = new Uri(url);
						}
					}
					else if(mapViewType.Equals("groupinactive", StringComparison.OrdinalIgnoreCase))
					{
						if(treeViewVehicles.SelectedNode != null)
						{
							if(treeViewVehicles.SelectedNode.Level == 1)
							{
								string groupid = (string)treeViewVehicles.SelectedNode.Tag;
								// Same group rules as the active group view, pointed at the
								// inactive-vehicles page.
								url = string.Format(string.Format("{0}/secure/groupinactivevehicles.aspx?groupid={1}&polltime={2}&refresh={3}", Util.ClientSettings.MapsURL, HttpUtility.UrlEncode(groupid), Util.ClientSettings.PollTime, refreshVal));
								winTitle = "GROUP INACTIVE VEHICLES";
								
								if(checkBoxNewMapWindow.Checked)
								{
									new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
								}
								else
								{                                    
									webViewMapServer.Source = new Uri(url);
								}
							}
							else
							{
								MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						else
						{
							MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else if(mapViewType.Equals("group", StringComparison.OrdinalIgnoreCase))
					{
						if(treeViewVehicles.SelectedNode != null)
						{
							if(treeViewVehicles.SelectedNode.Level == 1)
							{
								string groupid = (string)treeViewVehicles.SelectedNode.Tag;
								// The plain group view lists the group's vehicles without an
								// active or inactive filter.
								url = string.Format(string.Format("{0}/secure/groupvehicles.aspx?groupid={1}&polltime={2}&refresh={3}", Util.ClientSettings.MapsURL, HttpUtility.UrlEncode(groupid), Util.ClientSettings.PollTime, refreshVal));
								winTitle = "GROUP VEHICLES";
								
								if(checkBoxNewMapWindow.Checked)
								{
									new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
								}
								else
								{                                    
									webViewMapServer.Source = new Uri(url);
								}
							}
							else
							{
								MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						else
						{
							MessageBox.Show("Select a group to continue.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else if(mapViewType.Equals("all", StringComparison.OrdinalIgnoreCase))
					{
						// The all-vehicles view needs no tree selection.
						url = string.Format(string.Format("{0}/secure/allvehicles.aspx?polltime={1}&refresh={2}", Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime, refreshVal));
						winTitle = "ALL VEHICLES";
						
						if(checkBoxNewMapWindow.Checked)
						{
							new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
						}
						else
						{                            
							webViewMapServer.Source = new Uri(url);
						}
					}
				}
				else if(radioButtonNearby.Checked)
				{
					// The nearby search is centred on one vehicle, so it needs a depth-2 node with
					// a VehicleTag.
					TreeNode selectedNode = treeViewVehicles.SelectedNode;
					if(selectedNode != null)
					{
						if(selectedNode.Tag == null)
						{
							MessageBox.Show("Select a vehicle to find nearby vehicles.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else if(selectedNode.Level == 2)
						{
							VehicleTag vehicleTag = (VehicleTag)selectedNode.Tag;
							// The search radius comes straight from the nearby-distance numeric
							// box and is sent with the vehicle id.
							url = string.Format(string.Format("{0}/secure/nearbyvehicles.aspx?vehicleid={1}&distance={2}&polltime={3}&refresh={4}", Util.ClientSettings.MapsURL, vehicleTag.VehicleID, numericUpDownNearbyDistance.Value, Util.ClientSettings.PollTime, refreshVal));
							winTitle = string.Format("{0} NEARBY VEHICLES", vehicleTag.RegNo);
							
							if(checkBoxNewMapWindow.Checked)
							{
								new FrmIBrowser(winTitle, 450, 350, url){TopMost = true}.Show();
							}
							else
							{                                
								// Navigates the embedded map when a new window was not requested.
								webViewMapServer.Source = new Uri(url);
							}
						}
						else
						{
							MessageBox.Show("Select a vehicle to find nearby vehicles.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show("Select a vehicle to find nearby vehicles.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}				
			}
			catch(Exception ex)
			{
				// The status bar shows only a fixed text, while the exception details go to the
				// log.
				xSetStatus("Failed to load MAP.");
				Util.Log("Failed to load MAP.", ex);
			}
		}
	}
}
