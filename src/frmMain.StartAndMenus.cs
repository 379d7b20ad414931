/*
 * Starts the Windows Forms application and connects the main window's startup, shutdown and menu
 * commands to an expander reached over a serial port. On load it stops a second running copy and
 * builds the expander, PHY, statistics and topology views. It then reads Settings.xml into
 * options, finds installed COM ports and opens the saved one; on close it logs off if needed,
 * closes the port and writes options back. Most menu handlers show a modal dialog, copy its values
 * into shared state such as options, phyView.PhyData or comPort, and then call the class's
 * expander methods. EEPROM commands send a "GUI" CLI line and read a %-delimited reply in which
 * "0" means success, and WM_EVENT messages either force a logoff or, through a timer, switch to
 * the Events page.
 */
namespace SASProducts
{
	using System;
	using System.Text;
	using System.IO;
	using System.Threading;
	using System.ComponentModel;
	using System.Drawing;
    using System.Drawing.Printing;
    using System.Security.Principal;
	using System.Diagnostics;
	using System.Windows.Forms;
	using ComponentScience.TransPort;
	using System.Text.RegularExpressions;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// PCB SAS applications GUI.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs a single-threaded COM apartment on the UI thread for dialogs and
		/// similar features; Application.Run blocks until the main form closes.
		/// </summary>
		[STAThread]
		private static void Main() 
		{
			Application.Run(new frmMain());
		}



		/// <summary>
		/// Startup runs in a set order: duplicate check, view creation, options, event log, port
		/// discovery, then opening the port. Later steps rely on options having been loaded.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			//-----------------
			// Handle multiple run
			Process curProcess = Process.GetCurrentProcess();
			// A process with the same name but a different Id counts as an already running copy.
			// This copy then warns, kills itself and returns, so none of the setup below runs.
			Process[] localByName = Process.GetProcesses();

			foreach( Process p in localByName ) 
			{
				if( p.ProcessName == curProcess.ProcessName && p.Id != curProcess.Id ) 
				{
					MessageBox.Show( Application.ProductName + 
						"Already running. Re-activate from the system icon tray."
						, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					curProcess.Kill();
					return;
				}
			}

			//-----------------
			// Create an expander view object and connect, attach context menu and icon images
			expanderView = new ExpanderView(pageExpanderStatus);
			// Both list views share imagesViewEdit for small icons, and each gets its own
			// double-click handler and context menu.
			expanderView.DoubleClick += new System.EventHandler(this.ExpanderView_DoubleClick);
			expanderView.ContextMenu = ctxmnuExpander;
			expanderView.SmallImageList = imagesViewEdit;

			phystatisticsView = new PhyStatisticsView(phyStatTabPage);
			// Setting index 0 gives each counter-source combo a defined choice; it requires each
			// combo to already hold at least one item, or the assignment throws.
			cbxCounter1Src.SelectedIndex = 0;
			cbxCounter2Src.SelectedIndex = 0;
			cbxPcmCounterSrc.SelectedIndex = 0; 
			//-----------------
			// Create a Phy view object and connect, attach context menu and icon images
			phyView = new PhyView(pnlPhyStatusRight, ExpanderFamily.Family7150);
			phyView.DoubleClick += new System.EventHandler(this.PhyView_DoubleClick);
			phyView.ContextMenu = ctxmnuPhy;
			phyView.SmallImageList = imagesViewEdit;
			//-----------------
			// Create a GListBox for minimizing range limits, and favourites
			lbTopology = new GListBox(pnlTopologyRightBottom);
			// Give it arbitrary size, will be repositioned
			lbTopology.Font = tvTopology.Font;
			// Rows are made 5 pixels taller than the font's default, and the list flows into
			// columns 82 pixels wide.
			lbTopology.ItemHeight += 5;
			lbTopology.MultiColumn = true;
			lbTopology.ColumnWidth = 82;
			lbTopology.ImageList = imagesAvailablePhys;

			// The status bar shows the start time in short form; its tooltip shows the long date.
			sbTime.Text = " " + DateTime.Now.ToShortTimeString() + " ";
			sbTime.ToolTipText = DateTime.Now.ToLongDateString();
			// Controls stay disabled until a logon succeeds, which calls
			// EnableVariousControls(true).
			EnableVariousControls(false);
			// LoadOptions must run before any use of options. Its true result means defaults were
			// created, and this result decides below whether the settings dialog opens.
			bool optionsloaded = LoadOptions();
			ctxmnuIconHideWhenMinimized.Checked = options.HideWhenMinimized;

			InitializeEventLog();
			//-----------------
			// List available serial ports
			for (int portnum=0; portnum<10; portnum++)
			{
				if (comPort.PortInstalled(portnum))
				{
					availableSerialPorts.Add(portnum);
				}
			}
			//-----------------
			// Display the Settings first time
			if (optionsloaded) this.mnuSettingsOptions_Click(null, null);
			//-----------------
			// Select previously chosen comport
			comPort.ComNumber = options.ComNumber;
			// If defaults were just created, the settings dialog has already been shown. If
			// opening the saved port then throws, the dialog opens again so a different port can
			// be picked.
			try
			{
				comPort.Open = true;
			}
			catch
			{
				this.mnuSettingsOptions_Click(null, null);
			}
			PlayWave(soundStartup, false, false);
		}


		/// <summary>
		/// Logoff runs before the port is closed and the options are saved. It is skipped when the
		/// Log Off menu item is disabled.
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (mnuFileLogoff.Enabled) this.mnuFileLogoff_Click(null, null);
			comPort.Open=false;
			SaveOptions();
			PlayWave(soundShutdown, false, true);
		}



		/// <summary>
		/// Returns true when options was replaced by a new Options object, either because
		/// Settings.xml is missing or because it could not be deserialized. Returns false when the
		/// file loaded; frmMain_Load uses true to open the settings dialog.
		/// </summary>
		public bool LoadOptions() 
		{
			bool optionsloaded=false;
			string settings_file = System.IO.Path.Combine(Application.StartupPath, "Settings.xml");
			if (System.IO.File.Exists(settings_file)) 
			{
				// Read SAS Products Manager settings
				XmlSerializer ser = new XmlSerializer(typeof(Options));
				Stream reader = new FileStream(settings_file, FileMode.Open );
				XmlTextReader xreader = new XmlTextReader(reader);
				// With no resolver, the reader does not fetch external DTDs or entities named in
				// the file.
				xreader.XmlResolver = null;
				try 
				{
					// Start Clean
					options = (Options) ser.Deserialize(xreader);
					optionsloaded = false;
				} 
				catch 
				{
					// Ignore settings that don't load!
					options = new Options();
					optionsloaded = true;
				}
				finally 
				{
					// ensure file handle closed..
					xreader.Close();
				}
			} 
			else 
			{
				options = new Options();
				optionsloaded = true;
			}
			return optionsloaded;
		}


		/// <summary>
		/// Overwrites Settings.xml in the startup folder as UTF-8. Any serialization exception
		/// still propagates to the caller after the writer is closed in finally.
		/// </summary>
		public void SaveOptions() 
		{
			string settings_file = System.IO.Path.Combine(Application.StartupPath, "Settings.xml");
			XmlSerializer ser = new XmlSerializer(typeof(Options));
			XmlTextWriter writer = new XmlTextWriter(settings_file, System.Text.Encoding.UTF8); 
			try 
			{
				ser.Serialize(writer, options);
			}
			finally
			{
				writer.Close();
			}
		}

		/// <summary>
		/// Reads SettingsExp.xml into optionsexp, flags which PHYs have stored Configuration 1
		/// values, and sets expanderOptions. It then refreshes the visible status page; any failure
		/// is only reported in a message box.
		/// </summary>
		public void ExpanderLoadOptions() 
		{
			string settings_file = System.IO.Path.Combine(Application.StartupPath, "SettingsExp.xml");
			if (System.IO.File.Exists(settings_file)) 
			{
				sbStatus.Text = "Loading from " + Application.StartupPath + "\\SettingsExp.xml";
				// Read SAS Products Manager settings
				XmlSerializer ser = new XmlSerializer(typeof(OptionsExp));
				Stream reader = new FileStream(settings_file, FileMode.Open );
				XmlTextReader xreader = new XmlTextReader(reader);
				xreader.XmlResolver = null;
				try 
				{

					// Start Clean
					optionsexp = (OptionsExp) ser.Deserialize(xreader);
					// Marks every physical PHY with stored settings (a Configuration 1 entry), and
					// the expander below, as having loaded options; indexes run from 0 to
					// PhysicalPhyCount - 1, so expanderPhyOptions must hold at least that many entries.
					for (int i=0; i<expanderView.PhysicalPhyCount; i++)
					{
						expanderPhyOptions[i] = (optionsexp.GetConfig1Reg(i) == "") ? 0 : 1;
					}
					// expanderOptions stays 1 until a logoff sets it back to 0.
					expanderOptions = 1;
					System.Threading.Thread.Sleep(200);
					MessageBox.Show(this, "Configuration loaded from " + Application.StartupPath + "\\SettingsExp.xml",
						" Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Only the Expander Status or PHY Status page is re-read, and only when it is
					// the selected tab.
					if (tabControl.SelectedTab == pageExpanderStatus)
					{
						GetExpanderStatus();
					}
					else if (tabControl.SelectedTab == pagePhyStatus)
					{
						GetPhyStatus(phySelected);
					}
				}
				catch 
				{
					// This catch also takes exceptions thrown by GetExpanderStatus or GetPhyStatus
					// above, so a failed refresh is reported as a failed load.
					MessageBox.Show(this, "Cannot load the configuration from " + Application.StartupPath + "\\SettingsExp.xml",
						" Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally 
				{
					// Closing the reader in finally releases SettingsExp.xml even when
					// deserialization throws; such a failure is reported and optionsexp keeps its
					// old value.
					xreader.Close();
					UpdateStatusBarStatus();
				}
			} 
			else
			{
				MessageBox.Show(this, "SettingsExp.xml does not exist",
					" Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		}



		/// <summary>
		/// Writes optionsexp to SettingsExp.xml. There is no catch, so a serialization error
		/// reaches the menu handler after the writer is closed and the status bar is reset; the
		/// success box appears only if Serialize returns.
		/// </summary>
		public void ExpanderSaveOptions() 
		{
			string settings_file = System.IO.Path.Combine(Application.StartupPath, "SettingsExp.xml");
			XmlSerializer ser = new XmlSerializer(typeof(OptionsExp));
			XmlTextWriter writer = new XmlTextWriter(settings_file, System.Text.Encoding.UTF8); 
			try 
			{
				sbStatus.Text = "Saving to " + Application.StartupPath + "\\SettingsExp.xml";
				ser.Serialize(writer, optionsexp);

				System.Threading.Thread.Sleep(200);
				MessageBox.Show(this, "Configuration saved to " + Application.StartupPath + "\\SettingsExp.xml",
					" Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				writer.Close();
				UpdateStatusBarStatus();
			}
		}


		/// <summary>
		/// Sends "GUI 11" and waits for one %...% reply. Inside it, the first space-separated word
		/// is the result code. A missing reply logs off; a code other than "0" or a wrong word
		/// count is shown as a fatal error.
		/// </summary>
		private void ExpanderClearEEPROM()
		{
			if (!expanderOn) return;
			sbStatus.Text = "Clearing EEPROM";
			// Lets the new status text paint before the blocking SendAndWait call.
			Application.DoEvents();
			try
			{
				comPort.Open = true;
				// cliEnabled is cleared for the exchange. The finally block restarts timerCLIDelay
				// on every exit, including the logoff return.
				cliEnabled = false;
				string appresponse = string.Empty;
				string CLIcmdClearEEPROM = "GUI 11";
				// Worked replies: "%0%" trims to "0", one match, success; "%7%" gives error 7; "%0
				// 1%" gives two words and "Invalid response parameters".
				if (comPort.SendAndWait(10000, CLIcmdClearEEPROM + '\n', @"%[^%]*%")>=0)		// One match expected 
				{
					// The matched value still includes both percent signs, which Trim('%') removes
					// below.
					appresponse = comPort.WaitForLastMatch.Value;
					// An empty match shows nothing at all.
					if (appresponse != string.Empty) 
					{
						Regex regExFirstWord = new Regex(@"[^ ]+");
						MatchCollection sdMatches = regExFirstWord.Matches(appresponse.Trim('%'));
						if (sdMatches.Count==1)
						{
							if (sdMatches[0].Value!="0") ShowFatalErrorMessage("Function response error: " + sdMatches[0].Value);
							else
								MessageBox.Show(this, "EEPROM Cleared", 
									" Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
	
						}
						else ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else 
				{
					// A negative result from SendAndWait means no matching reply, and the session
					// is logged off; the finally block still runs.
					mnuFileLogoff_Click(null, null); return;
				}
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}


		/// <summary>
		/// Same exchange as ExpanderClearEEPROM, but with "GUI 10". A non-zero code shows a plain
		/// error box without the code instead of ShowFatalErrorMessage.
		/// </summary>
		private void ExpanderSaveToEEPROM()
		{
			if (!expanderOn) return;
			sbStatus.Text = " Saving to EEPROM";
			Application.DoEvents();
			try
			{
				comPort.Open = true;
				cliEnabled = false;
				string appresponse = string.Empty;
				string CLIcmdSaveToEEPROM = "GUI 10";
				// Example: "%0%" shows the saved message; "%2%" shows the EEPROM error box.
				if (comPort.SendAndWait(10000, CLIcmdSaveToEEPROM + '\n', @"%[^%]*%")>=0)		// One match expected 
				{
					appresponse = comPort.WaitForLastMatch.Value;
					if (appresponse != string.Empty) 
					{
						Regex regExFirstWord = new Regex(@"[^ ]+");
						MatchCollection sdMatches = regExFirstWord.Matches(appresponse.Trim('%'));
						if (sdMatches.Count==1)
						{
							if (sdMatches[0].Value!="0") MessageBox.Show("Function response error: EEPROM may not be present, or configured values greater than maximum:", 
													  Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							else
								MessageBox.Show(this, "Saved Configuration to EEPROM", 
									" Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
	
						}
						else ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else 
				{
					mnuFileLogoff_Click(null, null); return;
				}
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}

		}


		/// <summary>
		/// The logon sound plays while Logon(true) talks to the expander. The finally block stops
		/// it even if Logon throws.
		/// </summary>
		private void mnuFileLogon_Click(object sender, System.EventArgs e)
		{
			PlayWave(soundLogon, true, false);
			try
			{
				if (Logon(true))
				{
					StopWave();
					EnableVariousControls(true);
                    // The status bar shows the Windows account name of the current process, not an
                    // expander user.
                    sbUser.Text = WindowsIdentity.GetCurrent().Name;
					// This event is logged before the expander view is switched on.
					LogLogonEvent(true, sbUser.Text);

					ShowExpanderOn(true);
				}
				else
				{
					StopWave();

					// sbStatus is a status bar panel
					sbStatus.Text = "";
					sbStatus.Icon = null;

					// The Win32 PlaySound call is passed a char array, so a terminating null is
					// appended to the sound name.
					string sound = "SystemExclamation" + '\0';
					PlaySound(sound.ToCharArray(), IntPtr.Zero, 0);

					MessageBox.Show(this, 
						"Unable to communicate with a Selrovo SAS Expander. Please check serial port connection.",
						" Selrovo SAS Products Manager",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				StopWave();
			}
		}


		/// <summary>
		/// The logoff event is logged first, while sbUser still holds the user name, and only then
		/// is that text replaced.
		/// </summary>
		private void mnuFileLogoff_Click(object sender, System.EventArgs e)
		{
			LogLogonEvent(false, sbUser.Text);
			Logon(false);
			ShowExpanderOn(false);

			EnableVariousControls(false);

			sbUser.Text = " Not Logged On ";
			sbStatus.Text = "";
			sbStatus.Icon = null;
			// Clearing expanderOptions means options loaded from SettingsExp.xml no longer count
			// as loaded after logoff.
			expanderOptions = 0;
		}


		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}



		private void mnuSaveToFile_Click(object sender, System.EventArgs e)
		{
			ExpanderSaveOptions();
		}

		private void mnuLoadFromFile_Click(object sender, System.EventArgs e)
		{
			ExpanderLoadOptions();
		}

		private void mnuSavetoEEPROM_Click(object sender, System.EventArgs e)
		{
			ExpanderSaveToEEPROM();
		}
		private void mnuClearEEPROM_Click(object sender, System.EventArgs e)
		{
			ExpanderClearEEPROM();
		}

		/// <summary>
		/// Copies the CLI colour, font and options into frmOptions. Only on OK does it copy them
		/// back and reopen the serial port on the chosen number; the dialog is disposed in every
		/// case.
		/// </summary>
		private void mnuSettingsOptions_Click(object sender, System.EventArgs e)
		{
			frmOptions f = new frmOptions();
			try
			{
				// Tranfer selected control attributes and SAS Products Manager settings
				f.CliBackColor = txtCLI.BackColor;
				f.CliFont = txtCLI.Font;
				f.PlaySounds = options.PlaySounds;
				f.HideWhenMinimized = options.HideWhenMinimized;
				foreach (int portnum in availableSerialPorts)
				{
					f.cbxComNumber.Items.Add("Com " + portnum.ToString());
				}
				if (f.cbxComNumber.Items.Count>0)
				{
					// IndexOf returns -1 for a saved port that is no longer installed, and
					// Math.Max turns that into the first entry. Example: ports [1, 3] with saved 5
					// gives -1, then 0, so "Com 1" is selected.
					f.cbxComNumber.SelectedIndex = Math.Max(0, availableSerialPorts.IndexOf(options.ComNumber));
				}
				if (f.ShowDialog() == DialogResult.OK)
				{
					// Restore selected control attributes and SAS Products Manager settings
					txtCLI.BackColor = f.CliBackColor;
					txtCLI.Font = f.CliFont;

					options.PlaySounds = f.PlaySounds;
					options.HideWhenMinimized = f.HideWhenMinimized;
					ctxmnuIconHideWhenMinimized.Checked = options.HideWhenMinimized;

					// The port is closed before its number changes and reopened below.
					comPort.Open = false;
					// The combo box is filled from availableSerialPorts in the same order, so its
					// selected index maps straight to a port number; with no ports found
					// SelectedIndex is -1 and the port number is kept.
					if (f.cbxComNumber.SelectedIndex >= 0)
						comPort.ComNumber = (int)(availableSerialPorts[f.cbxComNumber.SelectedIndex]);
					// The number is stored before the open attempt, so it is saved even if opening
					// fails.
					options.ComNumber = comPort.ComNumber;
					try
					{
						comPort.Open = true;
						options.ComNumber = comPort.ComNumber;
					}
					catch
					{
						MessageBox.Show("Cannot open the selected serial Comm port", Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

				}
			}
			finally
			{
				f.Dispose();
			}
		}


		/// <summary>
		/// Writes parameters only when EditAll returns true: basic ones first, then advanced ones,
		/// then it reads the status back.
		/// </summary>
		private void mnuConfigureExpander_Click(object sender, System.EventArgs e)
		{
			if (expanderView.EditAll())
			{
				SetExpanderParameters();
				SetExpanderAdvancedParameters();
				GetExpanderStatus();
			}
		}


		/// <summary>
		/// Each PHY index returned by the dialog starts an error-counter reset, using the same
		/// three PHY, link and PCM flags for every PHY.
		/// </summary>
		private void mnuConfigureStatistics_Click(object sender, System.EventArgs e)
		{
			frmStatConfig f = new frmStatConfig();
			try
			{
				// Tranfer selected control attributes and SAS Products Manager settings
				f.Text = "Reset Error Counters";
				f.PhyCount = expanderView.PhysicalPhyCount;

				if (f.ShowDialog() == DialogResult.OK)
				{
					// keepCliTimerRunning is set before the resets start.
					keepCliTimerRunning = true;
					foreach(int lvindex in f.Phys) StartResetErrorCounters(lvindex, f.IsPhyResetErrCounters, f.IsLinkResetErrCounters, f.IsPcmResetErrCounters);
				}
			}
			finally
			{
				f.Dispose();
			}
		}


		private void mnuConfigurePhys_Click(object sender, System.EventArgs e)
		{
			// The 7150 dialog is used only for Family7150; every other family gets the 7154
			// dialog.
			if (CurrentExpander.ExpanderFamily==ExpanderFamily.Family7150)
			{
				frm7150PhyConfig f = new frm7150PhyConfig();
				try
				{
					// Tranfer selected control attributes and SAS Products Manager settings
					f.Text = "7150 Family PHY(s) Configuration";

					// The dialog opens preset to enabled, a 1.5 to 3.0 Gbps link range, timeout 7,
					// direct routing and configuration register 0.
					f.PhyCount = expanderView.PhysicalPhyCount;
					f.IsEnabled = true;
					f.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
					f.ProgrammedMaximumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
					f.PartialPathwayTimeout = 7;
					f.RoutingAttribute = RoutingAttribute.Direct;
					f.Configuration1Register = 0;
					f.ResetAllErrorCounters = false;
					f.PhyRxInvert = false;
					f.PhyTxInvert = false;

					if (f.ShowDialog() == DialogResult.OK)
					{
						try
						{
							keepCliTimerRunning = true;
							// For each chosen PHY, SelectPhy loads its data into phyView.PhyData.
							// The fields are overwritten with the dialog values, SetPhyParameters
							// writes them, and a second SelectPhy reads the PHY back.
							foreach(int lvindex in f.Phys)
							{
								this.Cursor = Cursors.WaitCursor;
								System.Threading.Thread.Sleep(200);
								Application.DoEvents();				//  in case there are playwaves running
								SelectPhy(lvindex);

								phyView.PhyData.PhyEnabled = f.IsEnabled;
								phyView.PhyData.ProgrammedMinimumPhysicalLinkRate = f.ProgrammedMinimumPhysicalLinkRate;
								phyView.PhyData.ProgrammedMaximumPhysicalLinkRate = f.ProgrammedMaximumPhysicalLinkRate;
								phyView.PhyData.PartialPathwayTimeout = f.PartialPathwayTimeout;
								phyView.PhyData.Zones = f.Zones;
								phyView.PhyData.RoutingAttribute = f.RoutingAttribute;
								phyView.PhyData.Configuration1RegisterData.Configuration1RegisterValue = f.Configuration1Register;
								phyView.PhyData.ResetAllErrorCounters = f.ResetAllErrorCounters;
								phyView.PhyData.PhyRxInvert = f.PhyRxInvert;
								phyView.PhyData.PhyTxInvert = f.PhyTxInvert;
								Application.DoEvents();				//  in case there are playwaves running
								SetPhyParameters();
								System.Threading.Thread.Sleep(200);
								Application.DoEvents();				//  in case there are playwaves running
								SelectPhy(lvindex);
							}
						}
						finally
						{
							// Restores the cursor and clears keepCliTimerRunning even if a PHY
							// write throws.
							this.Cursor = Cursors.Default;
							keepCliTimerRunning = false;
						}
					}
				}
				finally
				{
					f.Dispose();
				}
			}
			else
			{
				// Same flow for the 7154 family. Here PhyRxInvert and PhyTxInvert are not preset
				// before the dialog opens.
				frm7154PhyConfig f = new frm7154PhyConfig();
				try
				{
					// Tranfer selected control attributes and SAS Products Manager settings
					f.Text = "7154 Family PHY(s) Configuration";

					f.PhyCount = expanderView.PhysicalPhyCount;
					f.IsEnabled = true;
					f.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
					f.ProgrammedMaximumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
					f.PartialPathwayTimeout = 7;
					f.RoutingAttribute = RoutingAttribute.Direct;
					f.Configuration1Register = 0;
					f.ResetAllErrorCounters = false;

					if (f.ShowDialog() == DialogResult.OK)
					{
						try
						{
							keepCliTimerRunning = true;
							foreach(int lvindex in f.Phys)
							{
								this.Cursor = Cursors.WaitCursor;
								System.Threading.Thread.Sleep(200);
								Application.DoEvents();				//  in case there are playwaves running
								SelectPhy(lvindex);

								phyView.PhyData.PhyEnabled = f.IsEnabled;
								phyView.PhyData.ProgrammedMinimumPhysicalLinkRate = f.ProgrammedMinimumPhysicalLinkRate;
								phyView.PhyData.ProgrammedMaximumPhysicalLinkRate = f.ProgrammedMaximumPhysicalLinkRate;
								phyView.PhyData.Zones = f.Zones;
								phyView.PhyData.PartialPathwayTimeout = f.PartialPathwayTimeout;
								phyView.PhyData.RoutingAttribute = f.RoutingAttribute;
								phyView.PhyData.Configuration1RegisterData.Configuration1RegisterValue = f.Configuration1Register;
								phyView.PhyData.ResetAllErrorCounters = f.ResetAllErrorCounters;
								phyView.PhyData.PhyRxInvert = f.PhyRxInvert;

                                phyView.PhyData.PhyTxInvert = f.PhyTxInvert;
								Application.DoEvents();				//  in case there are playwaves running
								SetPhyParameters();
								System.Threading.Thread.Sleep(200);
								Application.DoEvents();				//  in case there are playwaves running
								SelectPhy(lvindex);
							}
						}
						finally
						{
							this.Cursor = Cursors.Default;
							keepCliTimerRunning = false;
						}
					}
				}
				finally
				{
					f.Dispose();
				}
			}
		}



		/// <summary>
		/// Builds a PrintDocument with the event log's page and begin-print handlers and shows it
		/// in a preview. The document and dialog are disposed in nested finally blocks.
		/// </summary>
		private void mnuLogPrintPreview_Click(object sender, System.EventArgs e)
		{
			PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
			try
			{
				System.Drawing.Printing.PrintDocument printDocument1 = new System.Drawing.Printing.PrintDocument();

				printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ErrorLogPrintPageEventHandler);
				printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ErrorLogBeginPrintEventHandler);
				try
				{
					printPreviewDialog1.Document = printDocument1;
					printPreviewDialog1.ShowDialog();
				}
				finally
				{
					printDocument1.Dispose();
				}
			}
			finally
			{
				printPreviewDialog1.Dispose();
			}

		}

		/// <summary>
		/// Prints the event log only when the print dialog returns OK.
		/// </summary>
		private void mnuLogPrint_Click(object sender, System.EventArgs e)
		{
			PrintDialog printDialog1 = new PrintDialog(); 
			try
			{
				System.Drawing.Printing.PrintDocument printDocument1 = new System.Drawing.Printing.PrintDocument();

				printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ErrorLogPrintPageEventHandler);
				printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ErrorLogBeginPrintEventHandler);
				try
				{
					printDialog1.Document = printDocument1;
					if (printDialog1.ShowDialog() == DialogResult.OK) printDocument1.Print();
				}
				finally
				{
					printDocument1.Dispose();
				}
			}
			finally
			{
				printDialog1.Dispose();
			}
		}

        
		/// <summary>
		/// An empty log only gets a warning; otherwise ClearEventLog runs only after a Yes answer.
		/// </summary>
		private void mnuLogClear_Click(object sender, System.EventArgs e)
		{
			if (lvEvents.Items.Count == 0)
				MessageBox.Show("Event Log is empty", Application.ProductName + " Clear Event Log", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else if (MessageBox.Show("Permanently remove all Event Log items?", Application.ProductName + " Clear Event Log", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) ClearEventLog();
		}

		/// <summary>
		/// The chosen file name becomes options.EventLog, which UpdateLogFile then uses; it is
		/// persisted when SaveOptions runs at close.
		/// </summary>
		private void mnuLogLogFile_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog f = new SaveFileDialog();
			try
			{
				f.DefaultExt = "txt";
				f.Filter = "Text Files|*.txt|All Files|*.*";
				f.FilterIndex = 0;
				f.Title = "Select Event Log File";
				if (f.ShowDialog() == DialogResult.OK)
				{
					options.EventLog = f.FileName;
					UpdateLogFile();
				}
			}
			finally
			{
				f.Dispose();
			}
		}


		private void mnuViewExpanderStatus_Click(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = pageExpanderStatus;
		}

		private void mnuViewTopology_Click(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = pageTopology;
		}

		private void mnuViewPhyStatus_Click(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = pagePhyStatus;
		}


		private void mnuViewEventLog_Click(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = pageEvents;
		}

		private void mnuViewCLI_Click(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = pageCLI;
		}


		/// <summary>
		/// Re-reads the data behind the selected tab. The Events and CLI tabs only get a status bar
		/// update.
		/// </summary>
		private void mnuViewRefresh_Click(object sender, System.EventArgs e)
		{
			if (tabControl.SelectedTab == pageExpanderStatus)
			{
				GetExpanderStatus();
			}
			else if (tabControl.SelectedTab == pageTopology)
			{
				GetTopology();
			}
			else if (tabControl.SelectedTab == pagePhyStatus)
			{
				GetPhyStatus(phySelected);
			}
			else if (tabControl.SelectedTab == pageStatistics)
			{
				// On the statistics page the refresh goes to the sub-tab on view, using
				// statisticsPhySelected rather than the PHY page's phySelected.
				if (tabControlStatistics.SelectedTab == phyStatTabPage) GetPhyStatistics(statisticsPhySelected);
				else if (tabControlStatistics.SelectedTab == linkStatTabPage) GetLinkStatistics(statisticsPhySelected);
				else if (tabControlStatistics.SelectedTab == pcmStatTabPage) GetPCMStatistics(statisticsPhySelected);
			}
			UpdateStatusBarStatus();
		}

		private void mnuViewStatistics_Click(object sender, System.EventArgs e)
		{
			tabControl.SelectedTab = pageStatistics;
			// Always opens on the PHY statistics sub-tab.
			tabControlStatistics.SelectedTab = phyStatTabPage;
		}


		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout frmAbout = new frmAbout();
            // The version text comes from the GUI_VERSION constant.
            frmAbout.Version = "Version: " + GUI_VERSION;
			frmAbout.ShowDialog();
			frmAbout.Dispose();
		}

		private void mnuHelpFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from Process.Start, such as a missing help file, is caught and
				// ignored.
				Process.Start("SASPRODUCTSGUI.HLP", "SASPRODUCTSGUI.HLP");
			}
			catch
			{
				return;
			}
		}


		private void mnuBistTx_Click(object sender, System.EventArgs e)
		{
			frmBistPattern f = new frmBistPattern();
			try
			{
				f.Text = "Transmit BIST pattern";
				f.PhyCount = expanderView.PhysicalPhyCount;
				// Starts a transmit test only on OK, with the PHY, pattern, rate, user pattern and
				// four K-dword flags from the dialog.
				if (f.ShowDialog() == DialogResult.OK) 
					StartBistTransmitTest(f.PhyNum, f.BistPattern , 
						f.BistPhyRate, f.UserPattern, 
						f.IsKDword1, f.IsKDword2, f.IsKDword3, f.IsKDword4);
			}
			finally
			{
				f.Dispose();
			}
		}

		private void mnuBistRx_Click(object sender, System.EventArgs e)
		{
			frmBistPattern f = new frmBistPattern();
			try
			{
				f.Text = "Receive BIST pattern";
				f.PhyCount = expanderView.PhysicalPhyCount;
				// Receive test with the same dialog fields as transmit.
				if (f.ShowDialog() == DialogResult.OK) 
					StartBistReceiveTest(f.PhyNum, f.BistPattern,
						f.BistPhyRate, f.UserPattern, 
						f.IsKDword1, f.IsKDword2, f.IsKDword3, f.IsKDword4);
			}
			finally
			{
				f.Dispose();
			}
		}

		private void mnuBistLoopback_Click(object sender, System.EventArgs e)
		{
			frmBistPattern f = new frmBistPattern();
			try
			{
				f.Text = "Loopback BIST pattern";
				f.PhyCount = expanderView.PhysicalPhyCount;
				// Loopback test with the same dialog fields.
				if (f.ShowDialog() == DialogResult.OK) 
					StartBistLoopbackTest(f.PhyNum, f.BistPattern,  
						f.BistPhyRate, f.UserPattern, 
						f.IsKDword1, f.IsKDword2, f.IsKDword3, f.IsKDword4);
			}
			finally
			{
				f.Dispose();
			}
		}

		private void mnuBistDuration_Click(object sender, System.EventArgs e)
		{
			frmBistDuration f = new frmBistDuration();
			try
			{
				if (f.ShowDialog() == DialogResult.OK)
				{
					// The duration goes to the expander only on OK.
					SetBistTestDuration(f.Duration);
				}
			}
			finally
			{
				f.Dispose();
			}
		}


		private void mnuBistReset_Click(object sender, System.EventArgs e)
		{
			frmBistPhy f = new frmBistPhy();
			try
			{
				f.PhyCount = expanderView.PhysicalPhyCount;
				if (f.ShowDialog() == DialogResult.OK)
				{
					// Resets the BIST test on the single PHY chosen in the dialog.
					ResetBistTest(f.PhyNum);
				}
			}
			finally
			{
				f.Dispose();
			}
		}


		/// <summary>
		/// WM_EVENT carries an event type in WParam and a code in LParam. A reboot status event
		/// logs off at once, while any other WM_EVENT starts timerEventDecoupling. Every message,
		/// WM_EVENT included, still reaches base.WndProc.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_EVENT)
			{
				int eventType = (int)m.WParam;
				int eventCode = (int)m.LParam;
				if (eventType == EXPANDER_STATUS_EVENT && eventCode == EXPANDER_STATUS_EVENT_REBOOT)
					mnuFileLogoff_Click(null, null);
				else
					timerEventDecoupling.Enabled = true;
			}
			base.WndProc(ref m);
		}

		private void timerEventDecoupling_Tick(object sender, System.EventArgs e)
		{
			// The timer is disabled first, so each enabling gives exactly one tick. The Events
			// page is selected only while the expander is on.
			timerEventDecoupling.Enabled = false;
			if (expanderOn) tabControl.SelectedTab = pageEvents;
		}

}
}
