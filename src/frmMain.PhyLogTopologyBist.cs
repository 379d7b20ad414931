/*
 * Talks to an expander over a serial command line and shows its replies in the form. It reads and
 * writes per-PHY settings, walks every PHY to build a topology tree, and sends built-in self-test
 * requests. Each exchange opens comPort, clears cliEnabled, sends a "GUI n" command and waits for
 * a reply framed by percent signs. The reply is split on spaces, and a timed-out wait logs off.
 * GetTopology calls GetPhyStatus once per PHY, and PHY edits go through SetPhyParameters, then
 * SelectPhy to read back the result. Events are kept both in lvEvents and in a '#'-separated text
 * file, which can also be printed page by page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Drawing.Printing;

namespace SASProducts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Expander Control

		//
		// Send the PHY status request message on the selected PHY and
		// update the PHY Status tree view
		// 
		private PhyData GetPhyStatus(int phyNum)
		{
			// Stays null unless a full status record arrives; GetTopology treats a null result as
			// a signal to stop discovery.
			PhyData phyData = null;
			MatchCollection matchCollection;
            
			if (! expanderOn)
				return phyData;

			// -1 means no PHY: the view's data is marked with identifier -1 and no request is
			// sent.
			if (phyNum == -1)	
			{
				phyView.PhyData.PhyIdentifier = -1;
				return phyData;
			}

			phyView.Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Getting PHY " + phyNum.ToString() + " Status";
			
			try
			{
				string response = string.Empty;
				comPort.Open = true;
				// The PHY number goes out as two uppercase hex digits, so PHY 10 sends "GUI 3 0A".
				string request = "GUI 3 " + phyNum.ToString("X2");

				cliEnabled = false;
				// A negative result means no text matching the percent-framed pattern arrived
				// within 3000 ms, and that branch logs off.
				if (comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if (response != string.Empty)
					{
						Regex r = new Regex("[^ ]+");
						// Trimming the percent signs and taking each run of non-space characters
						// yields the reply fields in order; for example "%0 1A 3%" gives "0",
						// "1A", "3".
						matchCollection = r.Matches(response.Trim('%'));
						// More than one field is a full status record; exactly one field is an
						// error code, which is reported instead of updating the view.
						if (matchCollection.Count > 1)
						{
							phyView.PhyData.UpdateFromMatchCollection(matchCollection);
							// When this PHY's option flag is 1, the values held in optionsexp
							// replace the configuration register, inversion and routing values
							// just parsed from the device. Otherwise, the device's values are
							// copied into optionsexp.
							if (expanderPhyOptions[phyNum] == 1)
							{
								phyView.PhyData.Configuration1RegisterData.Configuration1RegisterValue =
									Convert.ToUInt32(optionsexp.GetConfig1Reg(phyNum),16);
				
								if (optionsexp.GetRxInvert(phyNum) == 1)
									phyView.PhyData.PhyRxInvert = true;
								else
									phyView.PhyData.PhyRxInvert = false;

								if (optionsexp.GetTxInvert(phyNum) == 1)
									phyView.PhyData.PhyTxInvert = true;
								else
									phyView.PhyData.PhyTxInvert = false;

								// A subtractive setting of 1 maps to routing string "1", and any
								// other value maps to "2".
								if (optionsexp.GetSubtractive(phyNum) == 1)
									phyView.PhyData.RoutingAttribute = phyView.PhyData.MatchStringToRoutingAttribute("1");
								else
									phyView.PhyData.RoutingAttribute = phyView.PhyData.MatchStringToRoutingAttribute("2");		
							}
							else
							{
								// Reply fields 22, 21, 27 and 28 carry the configuration register,
								// subtractive flag and receive and transmit inversion; the last
								// three are parsed as hex.
								optionsexp.SetConfig1Reg(phyNum, matchCollection[22].Value);
								optionsexp.SetSubtractive(phyNum, Convert.ToUInt32(matchCollection[21].Value,16));
								optionsexp.SetRxInvert(phyNum, Convert.ToUInt32(matchCollection[27].Value,16));
								optionsexp.SetTxInvert(phyNum, Convert.ToUInt32(matchCollection[28].Value,16));
							}
							phyView.RefreshDisplay();
							// Only this path, a full record that was parsed, gives a non-null
							// result.
							phyData = phyView.PhyData;
						}
						else
						{
							if (matchCollection.Count == 1)
								ShowFatalErrorMessage("Function response error: " + matchCollection[0].Value);
							else
								ShowFatalErrorMessage("Invalid response parameters");
						}
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				// Runs on every exit, including exceptions: it restarts timerCLIDelay, refreshes
				// the status bar and restores the cursor.
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				phyView.Cursor = Cursors.Default;
				Application.DoEvents();
			}

			return phyData;
		}

		//
		// Send the PHY configuration request message to the selected PHY
		// with the parameters in the PhyStatus object associated with the right-side list view items
		// 
		private void SetPhyParameters()
		{
			if (! expanderOn)
				return;

			phyView.Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Setting PHY " + phySelected.ToString() + " Parameters";
			// DoEvents lets the wait cursor and status text paint before the serial traffic blocks
			// the UI thread.
			Application.DoEvents();
			
			try
			{
				comPort.Open = true;
				cliEnabled = false;
				string response = string.Empty;
				
				// Put each request string coming back from the view, after building the parameters.
				foreach( string requestString in phyView.PhyData.BuildRequestParameters() )
				{
					// Each parameter is written with a trailing space and no newline, so together
					// they form one command line that the "\n" below submits; 100 ms separates the
					// writes.
					comPort.Put(requestString + " ");
					Application.DoEvents();
					Thread.Sleep(100);
				}
				if (comPort.SendAndWait(3000, "\n",  "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if (response != string.Empty)
					{
						Regex r = new Regex("[^ ]+");
						MatchCollection matchCollection = r.Matches(response.Trim('%'));
						
						// Clearing this PHY's option flag makes the next GetPhyStatus copy the
						// device's values into optionsexp instead of overriding them with stored
						// ones.
						expanderPhyOptions[phySelected] = 0;
						// A successful write answers with the single field "0". Any other single
						// field is shown as an error, and a reply with several fields counts as
						// invalid.
						if (matchCollection.Count == 1)
						{
							if (matchCollection[0].Value != "0")
								ShowFatalErrorMessage("Function response error: " + matchCollection[0].Value);
						}
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				phyView.Cursor = Cursors.Default;
				Application.DoEvents();
			}
		}

		//
		// Select the PHY
		// 
		private void SelectPhy(int phy)
		{
			// Stored before the read so SetPhyParameters and the PHY view's double-click handler
			// act on this PHY.
			phySelected = phy;
			GetPhyStatus(phy);
			// A read that timed out has logged off, which clears the tree.
			if (!expanderOn)
				return;

			tabControl.SelectedTab = pagePhyStatus;
			// The PHY number is used directly as a node index, so the tree's node order must match
			// PHY numbering.
			tvPhyStatus.SelectedNode = tvPhyStatus.Nodes[phy];
			tvPhyStatus.Focus();
		}
		
		#endregion

		#region PhyView Events and Support
		
		/// <summary>
		/// Edits the first selected row of the PHY view. If the edit dialog returns true, the new
		/// values are written and the PHY is read again, so the view shows what the device now
		/// reports. The allowSetPhyParameters flag blocks a second edit while DoEvents lets other
		/// input through; GetTopology also clears it during discovery.
		/// </summary>
		private void PhyView_DoubleClick(object sender, EventArgs e)
		{
			if (phySelected == -1)
				MessageBox.Show(this, "PHY not selected", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (phyView.SelectedIndices.Count > 0)
			{
				if (allowSetPhyParameters)
				{
					allowSetPhyParameters = false;
					try
					{
						if (phyView.EditItem(phyView.SelectedIndices[0]) == true)	
						{
							SetPhyParameters();
							Thread.Sleep(200);
							Application.DoEvents();

							// The read uses the identifier held in the edited data, and SelectPhy
							// also moves the tab and tree selection to that PHY.
							this.SelectPhy(phyView.PhyData.PhyIdentifier);
						}
					}
					finally
					{
						// Reset in finally so an exception while editing or writing does not leave
						// editing locked.
						allowSetPhyParameters = true;
					}
				}
			}
		}		
		#endregion

		#region TreeView Events and Support

		private void tvPhyStatus_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (expanderOn)
			{
				// The clicked node's index is taken as the PHY number.
				SelectPhy(e.Node.Index);
			}
		}

		private void ctxmnuPhyRefresh_Click(object sender, EventArgs e)
		{
			mnuViewRefresh_Click(null, null);
		}

		private void ctxmnuPhyClearErrorCounters_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Clear all PHY Error Counters?", Application.ProductName + " Clear PHY Error Counters",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The flag rides on the view's data, so the next request that is built includes
				// clearing all counters; the full refresh afterwards reads the cleared values
				// back.
				phyView.PhyData.ResetAllErrorCounters = true;
				SetPhyParameters();
				Thread.Sleep(200);
				Application.DoEvents();
				mnuViewRefresh_Click(null, null);
			}			
		}

		private void ClearPhyStatus()
		{
			// BeginUpdate and EndUpdate suppress repainting while the nodes are removed.
			tvPhyStatus.BeginUpdate();
			tvPhyStatus.Nodes.Clear();
			tvPhyStatus.EndUpdate();
		}
		#endregion

		#region Log File Events and Support
		//
		// Read the log file into the Log ListView
		//
		private void InitializeEventLog()
		{
			lvEvents.BeginUpdate();
			try
			{
				// Each log line is split on '#' into timestamp, source and description. Only lines
				// that yield exactly three non-empty pieces are shown, so a line with an empty
				// field or a '#' inside its text is skipped.
				lvEvents.Items.Clear();
				if (File.Exists(options.EventLog))
				{
					StreamReader sr = new StreamReader(options.EventLog);
					try
					{
						string line = sr.ReadLine();
						while (line != null)
						{
							Regex r = new Regex(@"[^#]+");
							MatchCollection c = r.Matches(line);
							if (c.Count == 3)
							{
								ListViewItem item = lvEvents.Items.Add(c[0].Value);
								item.SubItems.Add(c[1].Value);
								item.SubItems.Add(c[2].Value);	
							}
							line = sr.ReadLine();
						}
					}
					finally
					{
						// The reader is closed here and EndUpdate runs in the outer finally, so a
						// read error neither leaves the file open nor leaves the list frozen.
						sr.Close();
					}
				}				
			}
			finally
			{
				lvEvents.EndUpdate();
			}
		}

		//
		// Rebuild log file from ListView
		//
		private void UpdateLogFile()
		{
			// Rewrites the file from scratch: delete it, then append every list row in display
			// order. SendToLogFile opens and closes the file once per row.
			if (File.Exists(options.EventLog))
				File.Delete(options.EventLog);

			foreach(ListViewItem item in lvEvents.Items)
				SendToLogFile(item);
		}

		//
		// Clear the Log ListView and the the log file
		// 
		private void ClearEventLog()
		{
			lvEvents.BeginUpdate();
			lvEvents.Items.Clear();
			lvEvents.EndUpdate();
			if (File.Exists(options.EventLog))
				File.Delete(options.EventLog);
		}

		private void SendToLogFile(ListViewItem item)
		{
			// AppendText creates the file if it is absent. The three columns are joined with '#',
			// which is the format InitializeEventLog parses back.
			StreamWriter sw = File.AppendText(options.EventLog);
			try
			{
				sw.WriteLine("{0}#{1}#{2}", item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text);
			}
			finally
			{
				sw.Close();
			}			
		}

		//
		// Log Logon event
		// 
		private void LogLogonEvent(bool logon, string user)
		{
			// The timestamp uses the current culture's default date and time format, and the row
			// is added to the list and appended to the file at once.
			ListViewItem item = lvEvents.Items.Add(DateTime.Now.ToString());
			item.SubItems.Add(logon ? "Logon" : "Logoff");
			item.SubItems.Add(user);
			SendToLogFile(item);
		}

		//
		// Log Expander event
		// 
		private void LogExpanderEvent(int statusCode)
		{
			ListViewItem item = lvEvents.Items.Add(DateTime.Now.ToString());
			item.SubItems.Add("Expander");
			// Only the reboot code has a text; any other code is logged as its decimal number.
			switch (statusCode)
			{
				case EXPANDER_STATUS_EVENT_REBOOT:
					item.SubItems.Add("Expander Reboot");
					break;
				default:
					item.SubItems.Add(statusCode.ToString());
					break;
			}
			SendToLogFile(item);
		}

		//
		// Log PHY event
		// 
		private void LogPhyEvent(int phyNum, int statusCode)
		{
			string sStatus;
			ListViewItem item = lvEvents.Items.Add(DateTime.Now.ToString());
			item.SubItems.Add("PHY " + phyNum.ToString());
			// Codes 1 to 4 combine ready or not ready with link enabled or not enabled; any other
			// code logs "Unknown Status".
			switch (statusCode)
			{
				case 0x01:
					sStatus = "Ready, Link Not Enabled";
					break;
				case 0x02:
					sStatus = "Not Ready, Link Not Enabled";
					break;
				case 0x03:
					sStatus = "Ready, Link Enabled";
					break;
				case 0x04:
					sStatus = "Not Ready, Link Enabled";
					break;
				default:
					sStatus = "Unknown Status";
					break;
			}
			item.SubItems.Add(sStatus);
			SendToLogFile(item);

			// Refresh Topology because a status change indicates device add/remove
			refreshTopology = true;
		}

		//
		// Clear Log from context menu
		//
		private void ctxmnuEventsClear_Click(object sender, EventArgs e)
		{
			mnuLogClear_Click(null, null);
		}

		private void ctxmnuEventsPrint_Click(object sender, EventArgs e)
		{
			mnuLogPrint_Click(null, null);
		}

		//
		// Print event log
		// 
		private void ErrorLogBeginPrintEventHandler(object sender, PrintEventArgs e)
		{
			//Reset the paging
			currentPrintEntry = 0;// Start with the first item in the listview
			currentPrintPage = 0;// The first printed page will be page one
		}

		/// <summary>
		/// This event handler fires print pages and defines
		/// where certain items are to be printed
		/// </summary>
		private void ErrorLogPrintPageEventHandler(object sender, PrintPageEventArgs e)
		{
			//define the current page
			currentPrintPage+=1;

			//Define fonts and brushes
			System.Drawing.Font row = new Font("Arial",12,FontStyle.Regular);
			// The fonts and the pen are created for each page and disposed at the end of this
			// handler.
			System.Drawing.Font column = new Font("Arial",12,FontStyle.Bold);
			System.Drawing.Font header = new Font("Arial",18,FontStyle.Bold | FontStyle.Italic);
			System.Drawing.Font footer = new Font("Arial",14,FontStyle.Italic);
			System.Drawing.Brush printBrush = Brushes.Black;

			// Get metrics
			float lineHeight = row.GetHeight(e.Graphics) + 2;
			// Row height is the regular font's height plus 2, and linesPerPage is how many rows
			// fit the margin box. For example, a margin height of 900 with 20-unit rows gives 45.
			float lineWidth = e.MarginBounds.Width;
			float linesPerPage = e.MarginBounds.Height / lineHeight;
			float top = e.MarginBounds.Top;
			float bottom = e.MarginBounds.Bottom;
			float left = e.MarginBounds.Left;
			float right = e.MarginBounds.Right;

			// Print the page header information & table Header
			int linesOnPage = 0;
			// Only the first page gets the title, drawn one row above the top margin, and it
			// reserves two rows, so its table starts lower than on later pages.
			if (currentPrintPage == 1)
			{
				e.Graphics.DrawString("Selrovo SAS Expander Manager Event Log", header, printBrush, left, top - lineHeight);
				linesOnPage += 2;
			}

			// Print headers
			e.Graphics.DrawString("Timestamp", column, printBrush, left, top + (linesOnPage * lineHeight));
			// Columns sit at fixed offsets of 0, 240 and 355 from the left margin, and the rule
			// segments below are drawn under each heading.
			e.Graphics.DrawString("Source", column, printBrush, left + 240, top + (linesOnPage * lineHeight));
			e.Graphics.DrawString("Description", column, printBrush, left + 355, top + (linesOnPage * lineHeight));
			linesOnPage++;

			// Column HLines
			float y = top + (linesOnPage * lineHeight);
			Pen p = new Pen(printBrush, 3);
			e.Graphics.DrawLine(p, left, y, left+180, y);
			e.Graphics.DrawLine(p, left+240, y, left+315, y);
			e.Graphics.DrawLine(p, left+355, y, left+510, y);
			linesOnPage++;

			// Print rows

			// count the lines on THIS page called 'linesOnPage'
			// add lines while the linecount is less than the linesPerPage leaving 1 line for the page footer
			// and while there are still items in the listview to print
			// The reason this is done in this method is that 'e' will not exist when the print process began
			while ( (linesOnPage < linesPerPage - 1) && currentPrintEntry < lvEvents.Items.Count ) 
			{				
				// Print the items in this row and increment the pointer
				e.Graphics.DrawString(lvEvents.Items[currentPrintEntry].SubItems[0].Text, row,
					printBrush, left, top + (linesOnPage * lineHeight));
				e.Graphics.DrawString(lvEvents.Items[currentPrintEntry].SubItems[1].Text, row,
					printBrush, left+240, top + (linesOnPage * lineHeight));
				e.Graphics.DrawString(lvEvents.Items[currentPrintEntry].SubItems[2].Text, row,
					printBrush, left+355, top + (linesOnPage * lineHeight));

				// Increment Line and Item positions, lines increment each page
				linesOnPage++;
				// currentPrintEntry survives between calls, so the next page resumes at the first
				// entry not yet printed.
				currentPrintEntry++;
			}
			// Print the page number and the date at the bottom
			e.Graphics.DrawString("Page " + currentPrintPage, footer, printBrush, left-20, bottom + 20);
			e.Graphics.DrawString(DateTime.Now.ToString(), footer, printBrush, right-150, bottom + 20);
			// Another page is requested while entries remain; an empty list still prints one page
			// with headers and footer.
			e.HasMorePages = currentPrintEntry < lvEvents.Items.Count; // Determine if there are more pages to print

			//Release fonts and pen
			row.Dispose();
			column.Dispose();
			header.Dispose();
			footer.Dispose();
			p.Dispose();
		}

		#endregion

		#region Topology Events and Support
		
		private void GetTopology()
		{
			// Nothing to discover without an expander
			if (! expanderOn)
				return;

			// Cleared before discovery starts, so a PHY event logged during discovery sets it
			// again and the next visit to the tab discovers once more.
			refreshTopology = false;
			// Both flags are cleared so double-clicks on the PHY view and topology tree are
			// ignored until discovery ends; the finally sets them back.
			allowSetExpanderParameters = false;
			allowSetPhyParameters = false;
		
			Cursor = Cursors.WaitCursor;
			frmDiscovering frmStatus = new frmDiscovering();
			frmStatus.Show();

			this.ClearTopology();
			tvTopology.BeginUpdate();
			lbTopology.BeginUpdate();
			keepCliTimerRunning = true;

			// The root stands for the expander itself, with -1 as its PHY, and collects each
			// attached device found below.
			Device rootDevice = new Device(-1, expanderView.SasAddressString, string.Empty, TopologyDeviceType.RootExpander);
			
			try
			{
				int i = 0;
				PhyData status;
				for (i=0; i<phyCount; i++ )
				{
					// Each PHY read is preceded by a 100 ms pause and DoEvents so the window and
					// the discovery form keep repainting.
					Thread.Sleep(100);
					Application.DoEvents();
					status = GetPhyStatus(i);
					// A null status means the expander is off or a read failed. Returning here
					// skips building the tree, though empty PHYs already listed remain, and the
					// finally still restores the cursor and flags.
					if (status == null)
						return;
					else
					{
						// PHYs with nothing attached go only to the list box, drawn with image 0.
						if (status.AttachedDeviceType == AttachedDeviceType.NoDeviceAttached)
							lbTopology.Items.Add(new GListBoxItem("PHY: " + status.PhyIdentifierString, 0));
						else
						{
							switch (status.AttachedDeviceType)
							{
								case AttachedDeviceType.EndDevice:
									// End devices are classed in this order: SATA, then SSP
									// initiator, then SSP target, otherwise unknown. A device
									// reporting both initiator and target shows as an initiator.
									if (status.AttachedSata)
										rootDevice.AddDevice(status.PhyIdentifier, status.AttachedSasAddressString, status.NegotiatedPhysicalLinkRateString, TopologyDeviceType.SataDrive);
									else if (status.SspInitiatorPort)
										rootDevice.AddDevice(status.PhyIdentifier, status.AttachedSasAddressString, status.NegotiatedPhysicalLinkRateString, TopologyDeviceType.SasHba);
									else if (status.SspTargetPort)
										rootDevice.AddDevice(status.PhyIdentifier, status.AttachedSasAddressString, status.NegotiatedPhysicalLinkRateString, TopologyDeviceType.SasDrive);
									else
										rootDevice.AddDevice(status.PhyIdentifier, status.AttachedSasAddressString, status.NegotiatedPhysicalLinkRateString, TopologyDeviceType.UnknownDevice);
									break;
								
								case AttachedDeviceType.EdgeExpanderDevice:
									rootDevice.AddDevice(status.PhyIdentifier, status.AttachedSasAddressString, status.NegotiatedPhysicalLinkRateString, TopologyDeviceType.EdgeExpander);
									break;

								case AttachedDeviceType.FanoutExpanderDevice:
									rootDevice.AddDevice(status.PhyIdentifier, status.AttachedSasAddressString, status.NegotiatedPhysicalLinkRateString, TopologyDeviceType.FanoutExpander);
									break;
							}
						}
					}
				}

				//
				// Here's where we create the tree
				//
				TreeNode topNode = tvTopology.Nodes.Add("Selrovo " + expanderView.SasProductId + " - ");
				topNode.Text += expanderView.SasAddressString;
				// The node shows the product id and SAS address of the local expander.
				topNode.ImageIndex = ndxSasExpander;
				topNode.SelectedImageIndex = topNode.ImageIndex;

				for (i=0; i<rootDevice.DeviceCount; i++ )
				{
					Device device = rootDevice.GetDevice(i);
					// A device listing more than one parent PHY is labelled "PHYs " followed by
					// ParentPhyString; with one parent PHY it is labelled "PHY ".
					TreeNode devNode = topNode.Nodes.Add("PHY" + (device.ParentPhys.Count>1?"s ":" ") + device.ParentPhyString);
					// The Device tag is what tvTopology_DoubleClick reads; the top node has no tag
					// and is ignored there.
					devNode.Tag = device;
					switch (device.DeviceType)
					{
						case TopologyDeviceType.SataDrive:
							devNode.ImageIndex = ndxDrive;
							devNode.Text += ": SATA Device - " + device.SasAddressString + " - " + device.NegotiatedPhysicalLinkRateString;
							break;
						case TopologyDeviceType.SasHba:
							devNode.ImageIndex = ndxHba;
							devNode.Text += ": SAS Initiator - " + device.SasAddressString + " - " + device.NegotiatedPhysicalLinkRateString;
							break;
						case TopologyDeviceType.SasDrive:
							devNode.ImageIndex = ndxDrive;
							devNode.Text += ": SAS Target - " + device.SasAddressString + " - " + device.NegotiatedPhysicalLinkRateString;
							break;
						case TopologyDeviceType.EdgeExpander:
							devNode.ImageIndex = ndxExpander;
							devNode.Text += ": Edge Expander - " + device.SasAddressString + " - " + device.NegotiatedPhysicalLinkRateString;
							break;
						case TopologyDeviceType.FanoutExpander:
							devNode.ImageIndex = ndxExpander;
							devNode.Text += ": Fanout Expander - " + device.SasAddressString + " - " + device.NegotiatedPhysicalLinkRateString;
							break;
						default:
							devNode.ImageIndex = ndxNoDevice;
							devNode.Text += ": Unknown End Device";
							break;
					}	
					// SelectedImageIndex mirrors ImageIndex so the icon stays the same when the
					// node is selected.
					devNode.SelectedImageIndex = devNode.ImageIndex;
				}

				//
				// Expand the parent
				//
				topNode.ExpandAll();
			}
			finally
			{
				tvTopology.EndUpdate();
				lbTopology.EndUpdate();
				frmStatus.Dispose();
				keepCliTimerRunning = false;
				Cursor = Cursors.Default;
				allowSetPhyParameters = true;
				allowSetExpanderParameters = true;
			}
		}

		private void ctxmnuTopologyRefresh_Click(object sender, EventArgs e)
		{
			mnuViewRefresh_Click(null, null);
		}

		private void tvTopology_DoubleClick(object sender, EventArgs e)
		{
			// Ignored while discovery or a PHY edit has cleared either flag.
			if (! allowSetExpanderParameters || !allowSetPhyParameters)
				return;

			if (tvTopology.SelectedNode != null && tvTopology.SelectedNode.Tag != null)
			{
				Device device = (Device) tvTopology.SelectedNode.Tag;
				// Opens the PHY status page for the device's first parent PHY.
				SelectPhy((int)device.ParentPhys[0]);
			}
		}

		private void ClearTopology()
		{
			tvTopology.BeginUpdate();
			tvTopology.Nodes.Clear();
			tvTopology.EndUpdate();
			
			lbTopology.BeginUpdate();
			lbTopology.Items.Clear();
			lbTopology.EndUpdate();
		}
		
		#endregion

		#region Built-in-self-test Events and Support
		/// <summary>
		/// Waits up to 10 s, compared with 3 s for the other requests. When the status field is 0,
		/// the second field 1 means FAIL and any other value means PASS. The third field is the
		/// error count in hex; both appear in a modal dialog that is disposed afterwards.
		/// </summary>
		private void SendBistRequestLoopBkRcv(string request)
		{
			try
			{
				string response = string.Empty;
				comPort.Open = true;
				cliEnabled = false;
				if (comPort.SendAndWait(10000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if (response != string.Empty)
					{
						Regex r = new Regex("[^ ]+");
						MatchCollection matchCollection = r.Matches(response.Trim('%'));
						if (matchCollection.Count > 0)
						{
							if (Convert.ToInt32(matchCollection[0].Value) != 0)
								ShowFatalErrorMessage("Function response error: " + matchCollection[0].Value);
							else
							{
								// Show the result!

								frmBistResult bistResult = new frmBistResult();
								if (Convert.ToInt32(matchCollection[1].Value) == 1)
									bistResult.BistResult = "FAIL";
								else
									bistResult.BistResult = "PASS";
								bistResult.BistErrorCount = Convert.ToUInt32(matchCollection[2].Value,16);
								if (bistResult.ShowDialog() == DialogResult.OK )
								{
									try
									{
										// Don't abandon any outstanding operation
										keepCliTimerRunning = true;
									}
									finally
									{
										this.Cursor = Cursors.Default;
										keepCliTimerRunning = false;
									}
								}
								bistResult.Dispose();
							}
						}
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Same exchange with a 3 s wait. A zero status opens the transmit dialog without reading
		/// any further fields.
		/// </summary>
		private void SendBistRequestTrans(string request)
		{
			try
			{
				string response = string.Empty;
				comPort.Open = true;
				cliEnabled = false;
				if (comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if (response != string.Empty)
					{
						Regex r = new Regex("[^ ]+");
						MatchCollection matchCollection = r.Matches(response.Trim('%'));
						if (matchCollection.Count > 0)
						{
							if (Convert.ToInt32(matchCollection[0].Value) != 0)
								ShowFatalErrorMessage("Function response error: " + matchCollection[0].Value);
							else
							{
								// Show the result!

								frmBistTransmit bistResult = new frmBistTransmit();
								
								if (bistResult.ShowDialog() == DialogResult.OK )
								{
									try
									{
										// Don't abandon any outstanding operation
										keepCliTimerRunning = true;
									}
									finally
									{
										this.Cursor = Cursors.Default;
										keepCliTimerRunning = false;
									}
								}
								bistResult.Dispose();
								
							}
						}
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}
		
		/// <summary>
		/// Checks only the status field; the reset and duration commands use it, and nothing is
		/// shown on success.
		/// </summary>
		private void SendBistRequestRstDur(string request)
		{
			try
			{
				string response = string.Empty;
				comPort.Open = true;
				cliEnabled = false;
				if (comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if (response != string.Empty)
					{
						Regex r = new Regex("[^ ]+");
						MatchCollection matchCollection = r.Matches(response.Trim('%'));
						if (matchCollection.Count > 0)
						{
							if (Convert.ToInt32(matchCollection[0].Value) != 0)
								ShowFatalErrorMessage("Function response error: " + matchCollection[0].Value);
						}
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}
		
		/// <summary>
		/// Builds "GUI 5" followed by PHY, pattern, rate, user pattern and KD value. The PHY is
		/// sent as two hex digits, the pattern, rate and KD value as hex, and the user pattern as
		/// given. A rate enum value of 0 becomes 8, and any other becomes 9. Here KD type 4 adds 1
		/// and type 1 adds 8. For example, PHY 3, pattern 2, rate 0, pattern "ABCD" with types 1
		/// and 3 gives "GUI 5 03 2 8 ABCD A".
		/// </summary>
		private void StartBistLoopbackTest(int phyNum, BistPatterns bistPattern, BistPhyRates bistPhyRate, string usrPattern,
			bool usrKDType1, bool usrKDType2, bool usrKDType3, bool usrKDType4)
		{
			phyNum &= 0xff;// strip off the twelfth bit
			sbStatus.Text = " Sending Loopback BIST pattern request for ";
			if (phyNum <= 0xff)
				sbStatus.Text += "PHY " + phyNum.ToString();
			else
				sbStatus.Text += "All PHYs";

			int intBistPattern = (int)bistPattern;
			int intBistPhyRate = (int)bistPhyRate;
			int kdTypes=0;

			// BistPhyRate mappings are different for Loopback
			if (intBistPhyRate == 0)
				intBistPhyRate = 8;
			else
				intBistPhyRate = 9;

			if (usrKDType4)
				kdTypes += 1;
			if (usrKDType3)
				kdTypes += 2;
			if (usrKDType2)
				kdTypes += 4;
			if (usrKDType1)
				kdTypes += 8;
			string request = "GUI 5 "
				+ phyNum.ToString("X2") + " "
				+ intBistPattern.ToString("X1") + " "
				+ intBistPhyRate.ToString("X1") + " "
				+ usrPattern + " "
				+ kdTypes.ToString("X1");

			SendBistRequestLoopBkRcv(request);
		}

		/// <summary>
		/// Same layout with command 6, but KD type 1 adds 1 and type 4 adds 8, so types 1 and 3
		/// give "5". The reply goes through the loopback/receive handler and its result dialog.
		/// </summary>
		private void StartBistReceiveTest(int phyNum, BistPatterns bistPattern, BistPhyRates bistPhyRate, string usrPattern,
			bool usrKDType1, bool usrKDType2, bool usrKDType3, bool usrKDType4)
		{
			phyNum &= 0xff;// strip off the twelfth bit
			sbStatus.Text = " Sending Receive BIST pattern request for ";
			if (phyNum <= 0xff)
				sbStatus.Text += "PHY " + phyNum.ToString();
			else
				sbStatus.Text += "All PHYs";

			int intBistPattern = (int)bistPattern;
			int intBistPhyRate = (int)bistPhyRate;
			int kdTypes = 0;

			// BistPhyRate mappings are different for Receive & Loopback
			if (intBistPhyRate == 0)
				intBistPhyRate = 8;
			else
				intBistPhyRate = 9;

			if (usrKDType1)
				kdTypes += 1;
			if (usrKDType2)
				kdTypes += 2;
			if (usrKDType3)
				kdTypes += 4;
			if (usrKDType4)
				kdTypes += 8;
			string request = "GUI 6 "
				+ phyNum.ToString("X2") + " "
				+ intBistPattern.ToString("X1") + " "
				+ intBistPhyRate.ToString("X1") + " "
				+ usrPattern + " "
				+ kdTypes.ToString("X1");

			SendBistRequestLoopBkRcv(request);
		}
		
		/// <summary>
		/// Command 7 uses the same KD bit order as the receive test and goes through the transmit
		/// handler, which checks only the status field.
		/// </summary>
		private void StartBistTransmitTest(int phyNum, BistPatterns bistPattern, BistPhyRates bistPhyRate, string usrPattern,
			bool usrKDType1, bool usrKDType2, bool usrKDType3, bool usrKDType4)
		{
			phyNum &= 0xff;// strip off the twelfth bit
			sbStatus.Text = " Sending Transmit BIST pattern request for ";
			if (phyNum <= 0xff)
				sbStatus.Text += "PHY " + phyNum.ToString();
			else
				sbStatus.Text += "All PHYs";

			int intBistPattern = (int)bistPattern;
			int intBistPhyRate = (int)bistPhyRate;
			int kdTypes = 0;

			// BistPhyRate mappings are different for Transmit & Receive
			if (intBistPhyRate == 0)
				intBistPhyRate = 8;
			else
				intBistPhyRate = 9;

			if (usrKDType1)
				kdTypes += 1;
			if (usrKDType2)
				kdTypes += 2;
			if (usrKDType3)
				kdTypes += 4;
			if (usrKDType4)
				kdTypes += 8;
			string request = "GUI 7 "
				+ phyNum.ToString("X2") + " "
				+ intBistPattern.ToString("X1") + " "
				+ intBistPhyRate.ToString("X1") + " "
				+ usrPattern + " "
				+ kdTypes.ToString("X1");

			SendBistRequestTrans(request);
		}
		
		private void SetBistTestDuration(int duration)
		{
			// Integer division truncates, so 100 becomes 5 and goes out as "GUI 9 05", while 39
			// becomes 1.
			duration/=20;
			sbStatus.Text = " Setting BIST Duration";

			string request = "GUI 9 " + duration.ToString("X2");

			SendBistRequestRstDur(request);
		}
		
		private void ResetBistTest(int phyNum)
		{
			phyNum &= 0xff;// strip off the twelfth bit
			sbStatus.Text = " Restoring normal settings for ";
			if (phyNum >= 0x00)
				sbStatus.Text += "PHY " + phyNum.ToString();
			else
				sbStatus.Text += "All PHYs";

			// Sends the masked PHY number as two hex digits; for example, PHY 12 gives "GUI 8 0C".
			string request = "GUI 8 "
				+ phyNum.ToString("X2");

			SendBistRequestRstDur(request);
		}
		#endregion
		
		#region Timer Events
		//
		// every 30 seconds update the time display
		// 
		private void timer30Sec_Tick(object sender, System.EventArgs e)
		{
			// The short time is padded with spaces in the status bar, and the long date becomes
			// its tooltip.
			sbTime.Text = " " + DateTime.Now.ToShortTimeString() + " ";
			sbTime.ToolTipText = DateTime.Now.ToLongDateString();
		}

		#endregion

		#region General Controls
		/// <summary>
		/// Switches the form between logged-on and logged-off layouts. Every form control except
		/// the toolbar follows the flag, and so does every toolbar button except tbUser and tbExit,
		/// which stay usable. The logon menu item takes the opposite state.
		/// </summary>
		private void EnableVariousControls(bool enable)
		{
			tabControl.Visible = enable;
			foreach(Control c in base.Controls) 
				if (c != toolBar)
					c.Enabled = enable;
			foreach(ToolBarButton button in toolBar.Buttons)
				if (button != tbUser && button != tbExit)
					button.Enabled = enable;
			tbUser.ToolTipText = enable ? "Logoff" : "Logon";
			
			expanderView.Visible = enable;
			mnuConfigure.Enabled = enable;
			mnuBist.Enabled = enable;
			mnuView.Enabled = enable;
			mnuFileLogon.Enabled = ! enable;
			mnuFileLogoff.Enabled = enable;
			mnuFileSave.Enabled = enable;
			mnuFileLoad.Enabled = enable;
			mnuFileEEprom.Enabled = enable;
			mnuFileClrEEprom.Enabled = enable;
		}

		#endregion
	}
}
