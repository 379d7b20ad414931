/*
 * Runs a text command protocol over comPort and shows the results in the form. Each request is a
 * "GUI" command line sent with comPort.SendAndWait, and its reply is the text between a pair of
 * '%' marks, split on spaces into tokens. While a request runs, cliEnabled is cleared so
 * comPort_DataAvail drops incoming bytes. Each request's finally block starts timerCLIDelay, whose
 * tick sets cliEnabled again unless keepCliTimerRunning is set. When the terminal is live,
 * received bytes are split into '%'-delimited event text, parsed by ProcessEvent, and plain text
 * echoed into txtCLI.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using ComponentScience.TransPort;

namespace SASProducts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Statistics Methods
		/// <summary>
		/// Sends "GUI D" with the phy number as two hex digits and the cbxPcmCounterSrc index as
		/// one hex digit, so phy 10 with index 3 gives "GUI D 0A 3". Any non-empty reply with at
		/// least one token leads to GetPCMStatistics, so the labels show what the device reports
		/// rather than what was requested. Does nothing while expanderOn is false.
		/// </summary>
		private void SetPCMStatistics(int phyNum)
		{
			string response = "";
			string request = "";
			if (expanderOn == false)
				return;
			this.Cursor =  System.Windows.Forms.Cursors.WaitCursor;
			sbStatus.Text = " Setting PCM Statistics";
			try
			{
				response = string.Empty;
				comPort.Open = true;
				// Cleared before sending so comPort_DataAvail ignores the reply bytes;
				// timerCLIDelay_Tick sets it again after the finally block has started the timer.
				cliEnabled = false;

				//GUI D phy# pcm#
				request = "GUI D " + phyNum.ToString("X2") + " " + cbxPcmCounterSrc.SelectedIndex.ToString("X1");

				// SendAndWait is given 3000 as its timeout argument and waits for a reply matching
				// '%', non-'%' text, '%'. A negative result sends the form through the logoff
				// handler instead of parsing anything.
				if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					
					if (response != string.Empty)
					{
						MatchCollection mc; 
						Regex r = new Regex(@"[^ ]+");
						// Trimming the '%' marks and splitting on spaces gives the reply tokens;
						// "%0%" yields the single token "0".
						mc = r.Matches(response.Trim('%'));
      
						if(mc.Count > 0)	
							GetPCMStatistics(phyNum);
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				// Pending window messages are processed first, then the delay timer is started, so
				// the terminal reopens only on a later tick.
				Application.DoEvents();
				timerCLIDelay.Enabled  = true;
				UpdateStatusBarStatus();
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		
		/// <summary>
		/// Sends "GUI E" with the two-digit hex phy and fills the PCM labels from the reply. Tokens
		/// 1 to 4 are read as hex: the first three are reformatted as eight hex digits and the
		/// fourth selects the counter source entry. A reply of "0 1F 0 2 1" shows 0000001F,
		/// 00000000 and 00000002 and selects index 1. A single-token reply is an error code.
		/// </summary>
		private void GetPCMStatistics(int phyNum)
		{
			if (expanderOn == false)       
				return;

			this.Cursor =  System.Windows.Forms.Cursors.WaitCursor;
			sbStatus.Text = " Getting PCM Statistics";

			try
			{
				string response = string.Empty;
				comPort.Open = true;
				cliEnabled = false;

				string request = "GUI E " + phyNum.ToString("X2");

				if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					
					if (response != string.Empty)
					{
						MatchCollection mc; 
						Regex r = new Regex(@"[^ ]+");
						mc = r.Matches(response.Trim('%'));
      
						if(mc.Count > 1)	
						{
							//Update PCM Statistics
							lblBadOpenCntRes.Text = Convert.ToUInt32(mc[1].Value, 16).ToString("X8");
							lblParityErrCntRes.Text = Convert.ToUInt32(mc[2].Value, 16).ToString("X8");
							lblCntrSrcres.Text = Convert.ToInt32(mc[3].Value, 16).ToString("X8");
							// The fourth token must be a valid index into cbxPcmCounterSrc's
							// items, since SelectedIndex rejects values outside the list.
							cbxPcmCounterSrc.SelectedIndex = (int)Convert.ToUInt32(mc[4].Value, 16);
						}
						else if(mc.Count == 1)
						{
							// With exactly one token the device returned a status instead of data,
							// and it is shown as received.
							ShowFatalErrorMessage("Function response error: " + mc[0].Value);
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
				Application.DoEvents();
				timerCLIDelay.Enabled  = true;
				UpdateStatusBarStatus();
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		#endregion 

		#region Reset Phy Error Counters
		/// <summary>
		/// Builds "GUI F", the two-digit hex phy and three 0/1 flags in the order phy, link, PCM.
		/// Resetting only link counters on phy 3 gives "GUI F 03 0 1 0". The status bar shows the
		/// phy in decimal, not hex.
		/// </summary>
		private void StartResetErrorCounters(int phyNum, bool chkPhyError, bool chkLinkError, bool chkPcmError)
		{
			sbStatus.Text = " Resetting Error Counters for PHY" + phyNum.ToString();
			string sphyErrCntrs = (chkPhyError == true) ? "1" : "0";
			string slinkErrCntrs = (chkLinkError == true) ? "1" : "0";
			string spcmErrCntrs = (chkPcmError == true) ? "1" : "0";
			string request = "GUI F " + phyNum.ToString("X2") + " " + sphyErrCntrs + " " + slinkErrCntrs + " " + spcmErrCntrs;
			SendResetErrorCounters(request);

		}

		/// <summary>
		/// Sends a prebuilt reset request and accepts only a first token equal to zero; any other
		/// value is shown as a response error. Unlike the statistics requests, it leaves the cursor
		/// unchanged.
		/// </summary>
		private void SendResetErrorCounters(string request)
		{
			if (expanderOn == false)       
				return;

			try
			{
				string response = string.Empty;
				comPort.Open = true;
				cliEnabled = false;

				if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					
					if (response != string.Empty)
					{
						MatchCollection mc; 
						Regex r = new Regex(@"[^ ]+");
						mc = r.Matches(response.Trim('%'));
      
						if(mc.Count > 0)	
						{
							// The first token is parsed as decimal, so a non-numeric token raises
							// a FormatException that propagates after the finally block runs.
							if (Convert.ToInt32(mc[0].Value) != 0)
								ShowFatalErrorMessage("Function response error: " + mc[0].Value);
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
				timerCLIDelay.Enabled  = true;
				UpdateStatusBarStatus();
				// DoEvents runs last here, after the timer is started, which is the reverse of the
				// order in the other request methods.
				Application.DoEvents();
			}
		}
		#endregion

		/// <summary>
		/// Applies settings for statisticsPhySelected according to the visible statistics sub-tab.
		/// On the link tab with the primitive combo enabled, the first checked primitive box picks
		/// a base constant, and the combo index is added to it. So index 1 with the OPEN box
		/// checked sends OPN_INDEX + 1. With no box checked nothing is sent. With the combo
		/// disabled, the third argument is 1 or 2 depending on whether txtMaxConnTime is enabled.
		/// </summary>
		private void SelectSettingPhyStatistics()
		{
			int phyNum = statisticsPhySelected;

			if (tabControlStatistics.SelectedTab == linkStatTabPage)
			{
				if (cbxSelectPrim.Enabled)
				{
					if (chkIsAipPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + AIP_INDEX, 0); 
					else if (chkIsAlignPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + ALIGN_INDEX, 0);
					else if (chkIsBrdcstPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + BRDCST_INDEX, 0); 
					else if (chkIsClosePrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + CLS_INDEX, 0); 
					else if (chkIsNotifyPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + NOTIFY_INDEX, 0); 
					else if (chkIsOpenPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + OPN_INDEX, 0); 
					else if (chkIsDonePrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + DONE_INDEX, 0); 
					else if (chkIsSataPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + SATA_INDEX, 0); 
					else if (chkIsNakPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + NAK_INDEX, 0); 
					else if (chkIsRrdyPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + RRDY_INDEX, 0); 
					else if (chkIsOtherPrim.Checked) 
						SetLinkStatistics(phyNum, cbxSelectPrim.SelectedIndex + OTHER_INDEX, 0);
				}
				else
				{
					if (txtMaxConnTime.Enabled)
						SetLinkStatistics(phyNum, 0, 1);
					else
						SetLinkStatistics(phyNum, 0, 2);	
				}
			}
			else if (tabControlStatistics.SelectedTab == pcmStatTabPage)
				SetPCMStatistics(phyNum);
			// Nodes[phyNum] requires phyNum to be an index into the tree's top-level nodes, so the
			// phy selection and the tree must stay in step.
			tvPhyStatistics.SelectedNode = this.tvPhyStatistics.Nodes[phyNum];
				this.tvPhyStatistics.Focus();

		}
		/// <summary>
		/// Re-reads the link or PCM sub-tab for statisticsPhySelected; on the phy sub-tab no
		/// request is sent here. The phy's tree node is then reselected and focused.
		/// </summary>
		private void SelectGettingPhyStatistics()
		{
			int phyNum = this.statisticsPhySelected;

			if (tabControlStatistics.SelectedTab == linkStatTabPage)
				GetLinkStatistics(phyNum);
			else if (tabControlStatistics.SelectedTab == pcmStatTabPage)
				GetPCMStatistics(phyNum);
			tvPhyStatistics.SelectedNode = this.tvPhyStatistics.Nodes[phyNum];
				this.tvPhyStatistics.Focus();
		}


		private void btnSet_Click(object sender, System.EventArgs e)
		{
			SelectSettingPhyStatistics();
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			SelectGettingPhyStatistics();
		}

		/// <summary>
		/// The node's index within its parent is used as the phy number, matching the Nodes[phyNum]
		/// lookups above.
		/// </summary>
		private void tvPhyStatistics_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			SelectPhyStatistics(e.Node.Index);

		}

		private void ctxmnuStatRefresh_Click(object sender, System.EventArgs e)
		{
			mnuViewRefresh_Click(null, null);
		}

/// <summary>
/// Parses the event text collected between '%' marks. The first token, read as decimal, is the
/// event number, or -1 if it is missing or unparsable. PHY status events carry hex pairs after the
/// number: for the event number followed by "03 01 05 00", phy 3 is logged with 1 and phy 5 with 0.
/// Any other event number, including -1, is logged with -1.
/// </summary>
private void ProcessEvent()
		{
			int eventNum  = -1;
			int portNum = -1;
			MatchCollection mc; 
			Regex r = new Regex(@"[^ ]+");
			mc = r.Matches(sbEvent.ToString());

			if (mc.Count > 0)
			{
				try
				{
					eventNum = Convert.ToInt32(mc[0].Value);
				}
				catch
				{
					eventNum = -1;
				}
			}
      
			// A port number is parsed only when exactly two tokens arrive; with more tokens it
			// stays -1.
			if (mc.Count == 2)
			{
				try
				{
					portNum = Convert.ToInt32(mc[1].Value);
				}
				catch
				{
					portNum = -1;
				}
			}

			switch (eventNum)
			{
				case EXPANDER_STATUS_EVENT:
					// The window message is posted only for a parsed port, but the event is logged
					// either way, with -1 when no port was found.
					if (portNum != -1)
						PostMessage(this.Handle, WM_EVENT, eventNum, portNum);
					LogExpanderEvent(portNum);
				break;
				case PHY_STATUS_EVENT:
					if(mc.Count >= 3)
					{
						// Stepping by two reads token pairs; a trailing unpaired token is skipped
						// because i+1 must still be in range.
						for (int i = 1; i+1 < mc.Count; i+=2) //returns event matches in pairs
							LogPhyEvent(Convert.ToInt32(mc[i].Value, 16), Convert.ToInt32(mc[i+1].Value, 16));
						PostMessage(this.Handle, WM_EVENT, eventNum, portNum);
					}
					else
						LogExpanderEvent(-1);

				break;
				default:
					LogExpanderEvent(-1);
				break;
			}
		}



        /// <summary>
        /// Splits each chunk of received bytes into event text and terminal text. A '%' outside an
        /// event clears sbEvent and starts collecting, and the next '%' ends the event and calls
        /// ProcessEvent. eventInProgress persists between calls, so an event split across chunks is
        /// still assembled. For "ab%5 1%c", the terminal gets "abc" and ProcessEvent sees "5 1".
        /// </summary>
        private void comPort_DataAvail(object sender, DataAvailEventArgs e)
		{
			// While a command request owns the port, every received byte, including event text, is
			// dropped here.
			if (cliEnabled == false)
				return;

			MemoryStream cliData = new MemoryStream();
			foreach (byte b in e.Data())
				if(eventInProgress)
				{
					if (b == '%') //End of Event
					{
						eventInProgress = false;
						ProcessEvent();
					}
					else
						sbEvent.Append((char)b);
				}
				else if (b == '%')  //Start of Event
				{
					sbEvent.Remove(0,sbEvent.Length);
					eventInProgress = true;
				}	
				else
					cliData.WriteByte(b);

			// Only the bytes outside events reach the terminal.
			ProcessCLIString(cliData.ToArray());
		}
		
		/// <summary>
		/// Turns raw terminal bytes into text: a newline (10) becomes "\r\n", printable ASCII 32 to
		/// 126 is kept, and other bytes, including carriage returns, are dropped. sbCLI batches
		/// text so txtCLI is updated once per chunk. A backspace (8) flushes the batch first so the
		/// right character is deleted. The bytes a, b, 8, c therefore show "ac".
		/// </summary>
		private void ProcessCLIString(byte[] data)
		{

			foreach (byte b in data)
				if (b == 8) //backspace
				{
					FlushInputBuffer();
					CLIBackspace();
				}
				else if (b == 10) //newline
					sbCLI.Append("\r\n");  
				else if (b >= 32 && b <= 126)
					sbCLI.Append((char) b);
			FlushInputBuffer();
			CLICaretToEnd();
		}

		/// <summary>
		/// Appends any pending sbCLI text to txtCLI and empties the buffer; an empty buffer leaves
		/// the text box unchanged.
		/// </summary>
		private void FlushInputBuffer()
		{
			//stuff output in CLI window
			if (sbCLI.Length > 0)
			{
				txtCLI.Text += sbCLI.ToString(); 
				sbCLI.Length = 0;
			}
		}

		/// <summary>
		/// Removes the last character of txtCLI; if that exposes a '\r', it is removed too, so one
		/// backspace after a line break deletes the whole "\r\n" written by ProcessCLIString. Empty
		/// text is left alone.
		/// </summary>
		private void CLIBackspace()
		{
			if (txtCLI.Text.Length > 0)
			{
				txtCLI.Text = txtCLI.Text.Substring(0, txtCLI.Text.Length - 1);

				if (txtCLI.Text.Length > 0 && txtCLI.Text[txtCLI.Text.Length - 1] == '\r') //Treat the \r\n as single item
					txtCLI.Text = txtCLI.Text.Substring(0, txtCLI.Text.Length - 1);
			}
		}
		
		/// <summary>
		/// Only acts while the CLI tab is showing; tabControl_SelectedIndexChanged calls it again
		/// when that tab is selected.
		/// </summary>
		private void CLICaretToEnd()
		{
			//set caret to end of cli
			if (tabControl.SelectedTab == pageCLI)
			{
				txtCLI.SelectionStart = txtCLI.Text.Length;
				txtCLI.SelectionLength = 0;
				txtCLI.ScrollToCaret(); 
			}
		}
		
		/// <summary>
		/// Each typed character is also written to the port, and the device's echo comes back
		/// through comPort_DataAvail. Keystrokes are not sent while cliEnabled is false.
		/// </summary>
		private void txtCLI_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (cliEnabled == true)
				comPort.Put(e.KeyChar);
		}

		/// <summary>
		/// Up and Left can put the caret inside earlier output; moving it back to the end keeps it
		/// after the latest text.
		/// </summary>
		private void txtCLI_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//move caret to end when up or left locator keys are pressed
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left) 
				CLICaretToEnd();
		}

		private void ctxmnuCLIClear_Click(object sender, System.EventArgs e)
		{
			txtCLI.Text=string.Empty;
		}

		/// <summary>
		/// Writes the whole terminal text to the chosen file, replacing any existing file of that
		/// name; cancelling the dialog writes nothing.
		/// </summary>
		private void ctxmnuCLISave_Click(object sender, System.EventArgs e)
		{
			//open file dialog
			using (SaveFileDialog saveFileDialog = new SaveFileDialog ())
			{
				saveFileDialog.DefaultExt = "txt";
				saveFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
				saveFileDialog.FilterIndex = 0;
				saveFileDialog.Title = "Save Command Line Interface audit trail as Text File";
				if (saveFileDialog.ShowDialog (this) == DialogResult.OK) 
				{
					//create text file
					using (StreamWriter streamWriter = File.CreateText (saveFileDialog.FileName))
					{
						streamWriter.Write(txtCLI.Text);
					}
				}

			}
		}
		/// <summary>
		/// Reopens the terminal after a request. On the first tick with keepCliTimerRunning false,
		/// the timer stops and cliEnabled is set; while keepCliTimerRunning is true, the timer
		/// keeps ticking and the terminal stays closed.
		/// </summary>
		private void timerCLIDelay_Tick(object sender, System.EventArgs e)
		{
			if (keepCliTimerRunning == false)
			{
				timerCLIDelay.Enabled = false;
				cliEnabled = true;					
			}
		}



		/// <summary>
		/// Shows the form before restoring it, since frmMain_Resize may have hidden it when it was
		/// minimized.
		/// </summary>
		private void notifyIcon_Click(object sender, System.EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.Show();
				this.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Same restore as notifyIcon_Click, reached from the icon's context menu.
		/// </summary>
		private void ctxmnuIconRestore_Click(object sender, System.EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.Show();
				this.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Toggles the option and keeps the menu check in step. If the window is already minimized
		/// when hiding is turned on, it is hidden at once, since frmMain_Resize only reacts to
		/// later size changes.
		/// </summary>
		private void ctxmnuIconHideWhenMinimized_Click(object sender, System.EventArgs e)
		{
			options.HideWhenMinimized = !options.HideWhenMinimized;
			ctxmnuIconHideWhenMinimized.Checked = options.HideWhenMinimized;
			if (options.HideWhenMinimized && this.WindowState == FormWindowState.Minimized)
				this.Hide();
		}

		private void frmMain_Resize(object sender, System.EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized && options.HideWhenMinimized)
				this.Hide();
		}

		/// <summary>
		/// For the user button, the tooltip text decides the action: exactly "Logon" runs the logon
		/// handler, and any other text runs the logoff handler.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == tbUser)
			{
			
				if (tbUser.ToolTipText == "Logon")
					mnuFileLogon_Click(null, null);
				else
					mnuFileLogoff_Click(null, null);
			}
			else if (e.Button == tbExit)
				this.Close();
			else if (e.Button == tbOptions)
				mnuSettingsOptions_Click(null, null);
			else if (e.Button == tbPrint)
				mnuLogPrint_Click(null, null);
			else if (e.Button == tbRefresh)
				mnuViewRefresh_Click(null, null);
			else if (e.Button == tbHelp)
				mnuHelpAbout_Click(null, null);

		}

		/// <summary>
		/// Starts an external browser process; any failure to start it is ignored, and the cursor
		/// is reset afterwards.
		/// </summary>
		private void pbSelrovo_Click(object sender, System.EventArgs e)
		{
			this.Cursor =  System.Windows.Forms.Cursors.AppStarting;
			try
			{
				Process.Start("IExplore.exe", "www.selrovo.com");
			}
			catch{}

            this.Cursor = System.Windows.Forms.Cursors.Default;


        }

		/// <summary>
		/// Loads fresh data for the tab just shown, but only while expanderOn is set. The topology
		/// is requested only when refreshTopology is set, and the events tab sends nothing. The CLI
		/// tab only gets focus and a caret at the end.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (expanderOn)
			{
				TabPage tabPage = tabControl.SelectedTab;
				if (tabPage == pageExpanderStatus)
					GetExpanderStatus();
				else if (tabPage == pageTopology)
				{
					if (refreshTopology)
						GetTopology();
				}
				else if (tabPage == pagePhyStatus)
				{
					GetPhyStatus(phySelected);
					tvPhyStatus.Focus();
				}
				else if (tabPage == pageEvents)
				{
					return;
				}
				else if (tabPage == pageStatistics)
				{
					tvPhyStatistics.Focus();
					// Selecting the sub-tab here may also raise tabControlStatistics_SelectedIndexChanged,
					// which requests phy statistics as well.
					tabControlStatistics.SelectedTab = phyStatTabPage;
					GetPhyStatistics(statisticsPhySelected);
				}
				else if (tabControl.SelectedTab == pageCLI)
				{
					txtCLI.Focus();
					CLICaretToEnd();
				}
			}		
		}

		/// <summary>
		/// Each statistics sub-tab focuses the phy tree and requests its own data for
		/// statisticsPhySelected.
		/// </summary>
		private void tabControlStatistics_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TabPage tabPage = tabControlStatistics.SelectedTab;
			if (tabPage == phyStatTabPage)
			{
				tvPhyStatistics.Focus();
				GetPhyStatistics(statisticsPhySelected);
			}
			else if (tabPage == linkStatTabPage)
			{
				tvPhyStatistics.Focus();
				GetLinkStatistics(statisticsPhySelected);
			}
			else if (tabPage == pcmStatTabPage)
			{
				tvPhyStatistics.Focus();
				GetPCMStatistics(statisticsPhySelected);
			}
		}

		/// <summary>
		/// Logs on with "GUI 0 1" and succeeds only when the reply is exactly the one token "0".
		/// Logoff sends "GUI 0 0" without waiting, resets phySelected to -1 and always reports
		/// success. A negative SendAndWait result returns false here, without calling the logoff
		/// handler.
		/// </summary>
		private bool Logon(bool logon)
		{
			bool success = false;
			sbStatus.Text = " Logging " + ((logon) ? "On" : "Off");

			try
			{
				comPort.Open = true;
				cliEnabled = false;
				if (logon == false)
				{
					phySelected = -1;
					comPort.Put("GUI 0 0\n"); //logoff
					success = true;
				}
				else if(comPort.SendAndWait(3000, "GUI 0 1\n", "%[^%]*%") >= 0)
                {
                    string response = comPort.WaitForLastMatch.Value;
                    if (response != string.Empty)
					{
                        MatchCollection mc;  
						Regex r = new Regex(@"[^ ]+");
						mc = r.Matches(response.Trim('%'));
      
						if(mc.Count == 1 && mc[0].Value == "0")
							success = true;
					}	
				}
			}
			finally
			{
                Application.DoEvents();

                timerCLIDelay.Enabled  = true;
				UpdateStatusBarStatus();
			}

			return success;
		}


        #region Change Event Handling
        /// <summary>
        /// Sends "GUI 1" and loads the reply into expanderView. On the first reply after logon
        /// (logonFlag 1), a new OptionsExp is created for the physical phy count. When
        /// expanderOptions is 1, the stored options overwrite the view's values; otherwise tokens
        /// at fixed positions are copied into optionsexp. A family change reinitialises phyView,
        /// and for Family7154 the statistics tabs and menus are added once.
        /// </summary>
        private void GetExpanderStatus()
        {
            if (expanderOn == false)
                return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            sbStatus.Text = " Getting Expander Status";

            try
            {

                int endOfString;
                string response = string.Empty;
                string request = "GUI 1" + "\n";
                comPort.Open = true;
                cliEnabled = false;
                StringBuilder sb;

                if (comPort.SendAndWait(3000, request, "%[^%]*%") >= 0)
                {
                    response = comPort.WaitForLastMatch.Value;
                    if (response != string.Empty)
                    {
                        // The quoted alternative keeps a value containing spaces, such as 'ID 1',
                        // as one token with its quotes; the loops below strip those quotes.
                        Regex regExpression = new Regex(@"('[^']+')|[^ ]+");
                        MatchCollection matchCollection = regExpression.Matches(response.Trim('%'));

                        if (matchCollection.Count > 1)
                        {
                            // The family before the view update is kept so it can be compared with
                            // the family afterwards.
                            ExpanderFamily expFamily = CurrentExpander.ExpanderFamily;
                            expanderView.UpdateFromMatchCollection(matchCollection);

                            if (logonFlag == 1)
                            {
                                optionsexp = new OptionsExp(expanderView.PhysicalPhyCount);
                                logonFlag = 0;
                            }
                            if (expanderOptions == 1)
                            {
                                // Both address halves are kept as hex text and parsed as 32-bit
                                // hex, so each must fit in eight hex digits.
                                expanderView.SasAddressHi = Convert.ToUInt32(optionsexp.ExpSasAddr0, 16);
                                expanderView.SasAddressLo = Convert.ToUInt32(optionsexp.ExpSasAddr1, 16);
                                expanderView.ProductId = optionsexp.ProductId;
                                expanderView.ProductRev = optionsexp.ProductRev;
                                expanderView.VendorId = optionsexp.VendorId;
                                expanderView.MaxRouteIndexes = optionsexp.RouteIndexes;

                                if (optionsexp.SSPEnabled == 1)
                                    expanderView.SspVirtualPhyEnabled = true;
                                else
                                    expanderView.SspVirtualPhyEnabled = false;


                            }

                            else
                            {


                                // Tokens 6 and 7 are kept as hex text, token 8 and token 14 are
                                // parsed as hex, and tokens 11 to 13 are the quoted identification
                                // strings.
                                optionsexp.ExpSasAddr0 = matchCollection[6].Value;


                                optionsexp.ExpSasAddr1 = matchCollection[7].Value;
                                optionsexp.SSPEnabled = Convert.ToUInt32(matchCollection[8].Value, 16);
                                optionsexp.RouteIndexes = Convert.ToUInt32(matchCollection[14].Value, 16);
                                sb = new StringBuilder(matchCollection[11].Value);
                                // Every single quote is removed, not just the outer pair, so 'ID
                                // 1' becomes ID 1.
                                endOfString = sb.ToString().IndexOf("'", 0);

                                while (endOfString > -1)
                                {
                                    sb.Remove(endOfString, 1);
                                    endOfString = sb.ToString().IndexOf("'", 0);
                                }
                                optionsexp.ProductId = sb.ToString();
                                sb = new StringBuilder(matchCollection[12].Value);
                                endOfString = sb.ToString().IndexOf("'", 0);

                                while (endOfString > -1)
                                {
                                    sb.Remove(endOfString, 1);
                                    endOfString = sb.ToString().IndexOf("'", 0);
                                }
                                optionsexp.ProductRev = sb.ToString();
                                sb = new StringBuilder(matchCollection[13].Value);
                                endOfString = sb.ToString().IndexOf("'", 0);

                                while (endOfString > -1)
                                {
                                    sb.Remove(endOfString, 1);
                                    endOfString = sb.ToString().IndexOf("'", 0);

                                }
                                optionsexp.VendorId = sb.ToString();

                            }

                            if (expFamily != CurrentExpander.ExpanderFamily)
                                phyView.InitializeItems(CurrentExpander.ExpanderFamily);

                            // phyStatisticsSet makes this one-time: the statistics page, its three
                            // sub-tabs and both menu items are added, and the phy context menu's
                            // clear-counters item is removed, only on the first matching status.
                            if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154 && phyStatisticsSet == false)
                            {
                                tabControl.Controls.Add(pageStatistics);
                                tabControlStatistics.Controls.Add(phyStatTabPage);
                                tabControlStatistics.Controls.Add(linkStatTabPage);
                                tabControlStatistics.Controls.Add(pcmStatTabPage);
                                mnuConfigure.MenuItems.Add(2, mnuConfigureStatistics);
                                mnuView.MenuItems.Add(3, mnuViewStatistics);
                                ctxmnuPhy.MenuItems.Remove(ctxmnuPhyClearErrorCounters);
                                phyStatisticsSet = true;
                            }
                        }
                        else if (matchCollection.Count == 1)
                            ShowFatalErrorMessage("Function response error: " + matchCollection[0].Value);
                        else
                            ShowFatalErrorMessage("Invalid response parameters");
                    }
                }
                else
                    mnuFileLogoff_Click(null, null);
            }
            finally
            {
                Application.DoEvents();
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Sends each parameter from BuildRequestParameters followed by a space, pausing 300 ms
        /// after each while processing window messages. A bare newline then ends the command, and
        /// the reply is awaited. A single "0" token is success, and any other single token is shown
        /// as an error code. Any non-empty reply resets expanderOptions to 0, so the next
        /// GetExpanderStatus copies the values back from the device.
        /// </summary>
        private void SetExpanderParameters()
        {
            if (expanderOn == false)
                return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            sbStatus.Text = " Setting Expander Parameters";

            try
            {
                comPort.Open = true;
                cliEnabled = false;
                string response = string.Empty;

                foreach (string request in expanderView.BuildRequestParameters())
                {
                    comPort.Put(request + " ");
                    Application.DoEvents();
                    Thread.Sleep(300);
                }

                if (comPort.SendAndWait(3000, "\n", "%[^%]*%") >= 0)
                {
                    response = comPort.WaitForLastMatch.Value;
                    if (response != string.Empty)
                    {
                        MatchCollection mc; 
                        Regex r = new Regex(@"[^ ]+");
                        mc = r.Matches(response.Trim('%'));
      
                        if (expanderOptions == 1)
                            expanderOptions = 0;

                        if (mc.Count == 1)
                        {
                            if (mc[0].Value != "0")
                                ShowFatalErrorMessage("Function response error: " + mc[0].Value);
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
                Application.DoEvents();
                timerCLIDelay.Enabled  = true;
                UpdateStatusBarStatus();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike SetExpanderParameters, joins every advanced parameter into one line, each
        /// followed by two spaces, sent with a single SendAndWait and no pauses. Success rules and
        /// the expanderOptions reset are the same.
        /// </summary>
        private void SetExpanderAdvancedParameters()
        {
            if (expanderOn == false)
                return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            sbStatus.Text = " Setting Expander Parameters";

            try
            {
                comPort.Open = true;
                cliEnabled = false;
                string response = string.Empty;
                StringBuilder advRequest = new StringBuilder();
                foreach (string request in expanderView.BuildAdvRequestParameters())
                {
                    advRequest.Append(request + " ");
                    advRequest.Append(" ");
                }

                if (comPort.SendAndWait(3000, advRequest.ToString() + "\n", "%[^%]*%") >= 0)
                {
                    response = comPort.WaitForLastMatch.Value;
                    if (response != string.Empty)
                    {
                        MatchCollection mc; 
                        Regex r = new Regex(@"[^ ]+");
                        mc = r.Matches(response.Trim('%'));
      
                        if (expanderOptions == 1)
                            expanderOptions = 0;

                        if (mc.Count == 1)
                        {
                            if (mc[0].Value != "0")
                                ShowFatalErrorMessage("Function response error: " + mc[0].Value);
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
                Application.DoEvents();
                timerCLIDelay.Enabled  = true;
                UpdateStatusBarStatus();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// allowSetExpanderParameters blocks a second double-click while a request runs, since the
        /// request methods process window messages. The finally block clears the block even if
        /// editing throws. Rows 1, 5 and 10 use the per-parameter request and other rows the
        /// advanced one. The status is then re-read so the view shows the device's values.
        /// </summary>
        public void ExpanderView_DoubleClick(object sender, System.EventArgs e)
        {
            if (expanderView.SelectedIndices.Count > 0 && allowSetExpanderParameters)
            {
                allowSetExpanderParameters = false;
                try
                {
                    if (expanderView.EditItem(expanderView.SelectedIndices[0]))
                    {
                        if(expanderView.SelectedIndices[0]==1|| expanderView.SelectedIndices[0]== 5 || expanderView.SelectedIndices[0]== 10){
                            SetExpanderParameters();
                            GetExpanderStatus();
                        }else{
                            SetExpanderAdvancedParameters();
                            GetExpanderStatus();
                        }
                    }
                }
                finally
                {
                    allowSetExpanderParameters = true;
                }
            }
        }


        #endregion

        private void ctxmnuExpanderRefresh_Click(object sender, System.EventArgs e)
        {
            mnuViewRefresh_Click(null, null);
        }

        private void ctxmnuExpanderConfigure_Click(object sender, System.EventArgs e)
        {
            mnuConfigureExpander_Click(null, null);
        }

    }
}
