/*
 * Drives frmMain end to end against ExpanderStandIn, one test per job. Each test builds a Rig,
 * optionally rewriting the state text with As7150, and logs on. It sets up answers for the dialogs
 * an action will open, then clicks menu items or calls handlers by name and checks the views. Many
 * checks follow one pattern: edit through a dialog, overwrite the cached view value, Refresh, and
 * assert the edited value returns, which shows it reached the device and not only the view.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SASProducts.Tests
{
	/// <summary>One test a job, run through frmMain against the expander stand-in.</summary>
	public class JobTests
	{
		/// <summary>
		/// Changes only the product line of the state, so the same PHYs, addresses and counters
		/// answer under the 7150 family.
		/// </summary>
		private static string As7150(string state)
		{
			return state.Replace("product 7154", "product 7150");
		}

		private static ExpanderView Expander(Rig rig)
		{
			return rig.Get<ExpanderView>("expanderView");
		}

		/// <summary>
		/// The data behind the PHY Status page: what the program last read for the selected PHY.
		/// </summary>
		private static PhyData Phy(Rig rig)
		{
			return rig.Get<PhyView>("phyView").PhyData;
		}

		private static void SelectPhy(Rig rig, int phy)
		{
			// Tree node index equals PHY number here; the pump lets the selection handler read the
			// PHY before its identifier is checked.
			rig.Click("mnuViewPhyStatus");
			rig.Get<TreeView>("tvPhyStatus").SelectedNode = rig.Get<TreeView>("tvPhyStatus").Nodes[phy];
			Rig.Pump(100);
			Assert.Equal(phy, Phy(rig).PhyIdentifier);
		}

		/// <summary>Double-clicks a row of the PHY Status page.</summary>
		private static void EditPhyRow(Rig rig, int row)
		{
			PhyView view = rig.Get<PhyView>("phyView");
			// Clearing first makes the given row the only selected one when the double-click
			// handler runs.
			view.SelectedIndices.Clear();
			view.Items[row].Selected = true;
			rig.Call("PhyView_DoubleClick", view, EventArgs.Empty);
			Rig.Pump(100);
		}

		private static void Refresh(Rig rig)
		{
			rig.Click("mnuViewRefresh");
		}

		[Fact]
		public void StartOpensOptionsFirstAndKeepsSettings()
		{
			// Without saved settings the first start opens frmOptions, whose answer turns on
			// HideWhenMinimized; after Restart the tray menu item is still checked, so the choice
			// was saved.
			using (Rig rig = new Rig(settings: false, beforeShow: r => r.Answer<frmOptions>(f => f.HideWhenMinimized = true)))
			{
				Assert.True(rig.Form.Visible);
				Assert.StartsWith("frmOptions", rig.Last);
				rig.Restart();
				Assert.Single(rig.Dialogs);
				Assert.True(rig.Get<MenuItem>("ctxmnuIconHideWhenMinimized").Checked);
			}
			// No serial port found: OK keeps the port number, which cannot open.
			using (Rig rig = new Rig(device: false, settings: false, beforeShow: r =>
			{
				// ComPort looks for COMn in this folder, which does not exist, so no port is
				// found; the three answers cover, in order, the options dialog, the cannot-open
				// message and the options dialog shown again, which Cancel ends.
				Environment.SetEnvironmentVariable("TRANSPORT_COM_DIR", r.Dir + "/none");
				r.Answer<frmOptions>();
				r.AnswerMessage();
				r.Answer<frmOptions>(result: DialogResult.Cancel);
			}))
			{
				Assert.True(rig.Form.Visible);
				Assert.Contains("MessageBoxForm: Cannot open the selected serial Comm port", rig.Dialogs);
				Assert.Equal(1, rig.Get<ComponentScience.TransPort.ComPort>("comPort").ComNumber);
			}
		}

		/// <summary>Needs a window manager to minimize (the test command starts openbox).</summary>
		[Fact]
		public void TrayIconHidesAndRestoresTheWindow()
		{
			using (Rig rig = new Rig())
			{
				rig.Click("ctxmnuIconHideWhenMinimized");
				rig.Form.WindowState = FormWindowState.Minimized;
				Assert.True(Rig.WaitFor(() => !rig.Form.Visible));
				rig.Call("notifyIcon_Click", rig.Form, EventArgs.Empty);
				Assert.True(Rig.WaitFor(() => rig.Form.WindowState == FormWindowState.Normal));
			}
		}

		/// <summary>COM 3 is a second name of COM 1's line, and the saved port.</summary>
		[Fact]
		public void OptionsApplyAndReopenThePort()
		{
			string settings = Path.Combine(Rig.Startup, "Settings.xml");
			using (Rig rig = new Rig(beforeShow: r =>
			{
				// COM3 becomes a symlink to the COM1 device file and the saved port becomes 3,
				// both before the form starts, so start-up opens COM 3 and reaches the same line.
				System.Diagnostics.Process.Start("ln", "-s " + r.Dir + "/COM1 " + r.Dir + "/COM3").WaitForExit();
				File.WriteAllText(settings, File.ReadAllText(settings).Replace("<ComNumber>1<", "<ComNumber>3<"));
			}))
			{
				string shown = null;
				// The answer records the port shown when the dialog opens and changes the CLI
				// color; after OK the port stays 3, the color is applied, and Logon proves the
				// device answers on COM 3.
				rig.Answer<frmOptions>(f => { shown = f.cbxComNumber.Text; f.CliBackColor = Color.Black; });
				rig.Click("mnuSettingsOptions");
				Assert.Equal("Com 3", shown);
				Assert.Equal(3, rig.Get<ComponentScience.TransPort.ComPort>("comPort").ComNumber);
				Assert.Equal(Color.Black, rig.Get<TextBox>("txtCLI").BackColor);
				rig.Logon();
			}
		}

		[Fact]
		public void ExpanderStatusShowsTheDevice7150()
		{
			using (Rig rig = new Rig(As7150))
			{
				rig.Logon();
				ExpanderView view = Expander(rig);
				// Row 2 shows the product as VSC7150, and the SAS address, product ID and PHY
				// count come from the state file; the 7150 family gets no Statistics page.
				Assert.Equal("VSC7150", view.Items[2].SubItems[1].Text);
				Assert.Equal("5A0B1C20 00003F00", view.SasAddressString);
				Assert.Equal("Demo Expander 12", view.ProductId);
				Assert.Equal(12, view.PhysicalPhyCount);
				Assert.DoesNotContain(rig.Get<TabPage>("pageStatistics"), rig.Get<TabControl>("tabControl").TabPages.Cast<TabPage>());
			}
		}

		[Fact]
		public void The7154FamilyAddsStatistics()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				Assert.Contains(rig.Get<TabPage>("pageStatistics"), rig.Get<TabControl>("tabControl").TabPages.Cast<TabPage>());
				Assert.Same(rig.Get<MenuItem>("mnuConfigureStatistics"), rig.Get<MenuItem>("mnuConfigure").MenuItems[2]);
				Assert.Same(rig.Get<MenuItem>("mnuViewStatistics"), rig.Get<MenuItem>("mnuView").MenuItems[3]);
			}
		}

		[Fact]
		public void EditExpanderSettings()
		{
			using (Rig rig = new Rig(As7150))
			{
				rig.Logon();
				ExpanderView view = Expander(rig);
				// Row 1 edits the expander SAS address; the device stores the new low half, so it
				// survives zeroing the view and refreshing.
				rig.Answer<frmSasAddress>(f => f.SasAddressLo = 0x1234);
				view.Items[1].Selected = true;
				rig.Form.ExpanderView_DoubleClick(view, EventArgs.Empty);
				view.SasAddressLo = 0;
				Refresh(rig);
				Assert.Equal(0x1234u, view.SasAddressLo);

				rig.Answer<frmSSPVirtualPhy>(f => f.IsSSPVirtualPhy = false);
				rig.Answer<frmProductId>(f => f.ProductId = "New Product");
				rig.Answer<frmProductRev>(f => f.ProductRev = "0203");
				rig.Answer<frmVendorId>(f => f.VendorId = "VENDOR");
				// Rows 5, 7, 8 and 9 open the SSP virtual PHY, product ID, product revision and
				// vendor ID dialogs, each taking the answer of its own type. The three strings
				// reach the device in one GUI 12 line whose fields are parted by two or more
				// spaces, so New Product keeps its single space.
				foreach (int row in new[] { 5, 7, 8, 9 })
				{
					view.SelectedIndices.Clear();
					view.Items[row].Selected = true;
					rig.Form.ExpanderView_DoubleClick(view, EventArgs.Empty);
				}
				view.ProductId = view.ProductRev = view.VendorId = "";
				view.SspVirtualPhyEnabled = true;
				Refresh(rig);
				Assert.Equal("New Product 0203 VENDOR False", view.ProductId + " " + view.ProductRev + " " + view.VendorId + " " + view.SspVirtualPhyEnabled);

				rig.Answer<frmExpanderConfig>(f => f.VendorId = "ACME");
				rig.Click("mnuConfigureExpander");
				view.VendorId = "";
				Refresh(rig);
				Assert.Equal("ACME", view.VendorId);

				// 0x101 is above the allowed range, so the message appears and nothing is written;
				// the refresh still shows 0x100 from the state.
				rig.Answer<frmMaxRouteIndexes>(f => f.MaxRouteIndexes = 0x101);
				rig.AnswerMessage();
				view.SelectedIndices.Clear();
				view.Items[10].Selected = true;
				rig.Form.ExpanderView_DoubleClick(view, EventArgs.Empty);
				Assert.Contains("Please enter valid Max Route Indexes value < 0100", rig.Last);
				Refresh(rig);
				Assert.Equal(0x100u, view.MaxRouteIndexes);
			}
		}

		[Fact]
		public void PhyStatusShowsTheSelectedPhy()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				SelectPhy(rig, 1);
				Assert.Same(rig.Get<TabPage>("pagePhyStatus"), rig.Get<TabControl>("tabControl").SelectedTab);
				Assert.Equal("5A0D0E30 00000011", rig.Get<PhyView>("phyView").Items[4].SubItems[1].Text);
				Assert.True(Phy(rig).SspTargetPort);
				// Discovery reads every PHY; coming back shows the selected one again.
				rig.Click("mnuViewTopology");
				rig.Click("mnuViewPhyStatus");
				Assert.Equal(1, Phy(rig).PhyIdentifier);
				Assert.Equal("5A0D0E30 00000011", rig.Get<PhyView>("phyView").Items[4].SubItems[1].Text);
				// A device that stops answering logs off during the read, which clears the tree.
				rig.DeviceStops();
				rig.Get<TreeView>("tvPhyStatus").SelectedNode = rig.Get<TreeView>("tvPhyStatus").Nodes[2];
				Assert.False(rig.Get<bool>("expanderOn"));
			}
		}

		[Fact]
		public void EditOnePhy7150()
		{
			using (Rig rig = new Rig(As7150))
			{
				rig.Logon();
				SelectPhy(rig, 2);
				// Row 1 is the enabled state: OK writes false, the view is set back to true, and
				// the refresh must show false again; a cancelled dialog must change nothing.
				rig.Answer<frmEnabled>(f => f.IsEnabled = false);
				EditPhyRow(rig, 1);
				Phy(rig).PhyEnabled = true;
				Refresh(rig);
				Assert.False(Phy(rig).PhyEnabled);
				rig.Answer<frmEnabled>(f => f.IsEnabled = true, DialogResult.Cancel);
				EditPhyRow(rig, 1);
				Assert.False(Phy(rig).PhyEnabled);

				rig.Answer<frmLinkRate>(f => f.LinkRate = LinkRate.Rate_3_0GBPS);
				rig.Answer<frmLinkRate>(f => f.LinkRate = LinkRate.Unknown);
				rig.Answer<frmTimeout>(f => f.Timeout = 15);
				// Bits 2 and 3 of this four-bit array give ZonesString 2,3 in the final check.
				rig.Answer<frm7150Zones>(f => f.Zones = new System.Collections.BitArray(new[] { false, false, true, true }));
				rig.Answer<frmRoutingAttrib>(f => f.RoutingAttribute = RoutingAttribute.Table);
				rig.Answer<frmRxInvert>(f => f.IsRxInvert = true);
				rig.Answer<frmTxInvert>(f => f.IsTxInvert = true);
				rig.Answer<frm7150SignalLevel>(f => f.Configuration1Register = 0x00765A75);
				// The rows are, in order, minimum and maximum link rate (the two frmLinkRate
				// answers are used in that order), timeout, zones, routing, Rx invert, Tx invert
				// and signal level; an Unknown maximum reads back as Not Programmable.
				foreach (int row in new[] { 5, 6, 10, 11, 19, 20, 21, 22 })
					EditPhyRow(rig, row);
				Refresh(rig);
				PhyData phy = Phy(rig);
				Assert.Equal("3.0 Gbps Not Programmable 15 2,3 Table True True 00765A75", string.Join(" ", phy.ProgrammedMinimumPhysicalLinkRateString,
					phy.ProgrammedMaximumPhysicalLinkRateString, phy.PartialPathwayTimeout, phy.ZonesString, phy.RoutingAttributeString,
					phy.PhyRxInvert, phy.PhyTxInvert, phy.Configuration1RegisterData.Configuration1RegisterValueString));
			}
		}

		[Fact]
		public void EditOnePhy7154()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				SelectPhy(rig, 3);
				// In the 7154 family zones are edited in frmZones at row 11, and signal level at
				// row 24.
				rig.Answer<frmZones>(f => { BitArrayOf(f, 0, 5); });
				EditPhyRow(rig, 11);
				rig.Answer<frm7154SignalLevel>(f => f.Configuration1Register = 0x00A5B672);
				EditPhyRow(rig, 24);
				Refresh(rig);
				Assert.Equal("0,5", Phy(rig).ZonesString);
				Assert.Equal(0x00A5B672u, Phy(rig).Configuration1RegisterData.Configuration1RegisterValue);
			}
		}

		private static void BitArrayOf(frmZones f, params int[] zones)
		{
			// Nine bits, because the frmZones setter reads indices 0 to 8; BitArrayOf(f, 0, 5)
			// sets bits 0 and 5, which read back as 0,5.
			System.Collections.BitArray bits = new System.Collections.BitArray(9);
			foreach (int z in zones)
				bits[z] = true;
			f.Zones = bits;
		}

		/// <summary>Checks PHYs 2 and 3 and zone 1 in a PHY configuration dialog.</summary>
		private static void CheckPhysAndZone(Form f)
		{
			CheckedListBox phys = Rig.Field<CheckedListBox>(f, "clbPhys");
			phys.SetItemChecked(2, true);
			phys.SetItemChecked(3, true);
			// Selecting PHY 3 as well as checking it means a later uncheck leaves a selected but
			// unchecked PHY, which OK must still refuse.
			phys.SetSelected(3, true);
			Rig.Field<CheckedListBox>(f, "clbZones").SetItemChecked(1, true);
		}

		private static void UncheckPhys(Form f)
		{
			CheckedListBox phys = Rig.Field<CheckedListBox>(f, "clbPhys");
			for (int i = 0; i < phys.Items.Count; i++)
				phys.SetItemChecked(i, false);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void ConfigureSeveralPhys(bool family7150)
		{
			using (Rig rig = new Rig(family7150 ? (Func<string, string>)As7150 : null))
			{
				rig.Logon();
				// OK with no PHY checked is refused: PHYs checked, then unchecked while one stays
				// selected; then Select All, and every PHY unchecked by hand.
				rig.Answer<Form>(f => { CheckPhysAndZone(f); UncheckPhys(f); });
				rig.AnswerMessage();
				rig.Answer<Form>(f => { Rig.Field<Button>(f, "btnSelectAll").PerformClick(); UncheckPhys(f); });
				rig.AnswerMessage();
				// The third answer is typed to the family's dialog; it checks PHYs 2 and 3 with
				// zone 1 and timeout 3, and only then does OK succeed.
				if (family7150)
					rig.Answer<frm7150PhyConfig>(f => { CheckPhysAndZone(f); f.PartialPathwayTimeout = 3; });
				else
					rig.Answer<frm7154PhyConfig>(f => { CheckPhysAndZone(f); f.PartialPathwayTimeout = 3; });
				rig.Click("mnuConfigurePhys");
				Assert.Equal(2, rig.Dialogs.Count(d => d.Contains("At least one PHY")));
				foreach (int phy in new int[] { 2, 3, 4 })
				{
					SelectPhy(rig, phy);
					// PHY 4 was not checked, so it keeps the Phy defaults of timeout 7 and zone
					// mask 1, which reads as zone 0.
					Assert.Equal(phy == 4 ? 7 : 3, Phy(rig).PartialPathwayTimeout);
					Assert.Equal(phy == 4 ? "0" : "1", Phy(rig).ZonesString);
				}
			}
		}

		[Fact]
		public void ClearPhyErrorCounters()
		{
			using (Rig rig = new Rig(As7150))
			{
				rig.Logon();
				SelectPhy(rig, 0);
				// PHY 0 starts with an invalid dword count of 3 from the state file; Yes confirms
				// the clear, and the re-read shows both counts at zero.
				Assert.Equal(3u, Phy(rig).InvalidDwordCount);
				rig.AnswerMessage(DialogResult.Yes);
				rig.Call("ctxmnuPhyClearErrorCounters_Click", null, EventArgs.Empty);
				Assert.Equal(0u, Phy(rig).InvalidDwordCount);
				Assert.Equal(0u, Phy(rig).DisparityErrorCount);
			}
		}

		[Fact]
		public void TopologyListsDevicesAndFreePhys()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				rig.Click("mnuViewTopology");
				TreeView tree = rig.Get<TreeView>("tvTopology");
				TreeNode root = tree.Nodes[0];
				// PHYs 8 and 9 attach to the same expander address and so share one node, root
				// child 3.
				Assert.Equal(new[] { "PHY 0: SATA Device - 5A0B1C20 00003F10 - 3.0 Gbps", "PHY 1: SAS Target - 5A0D0E30 00000011 - 3.0 Gbps",
					"PHY 4: SAS Initiator - 5A0F0A10 00000200 - 3.0 Gbps", "PHYs 8,9: Edge Expander - 5A0B1C20 00004F00 - 3.0 Gbps" },
					root.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(new[] { "2", "3", "5", "6", "7", "10", "11" },
					rig.Get<GListBox>("lbTopology").Items.Cast<GListBoxItem>().Select(i => i.Text.Replace("PHY: ", "")));
				// Double-clicking that shared node opens PHY Status on PHY 8, the lower of the
				// pair.
				tree.SelectedNode = root.Nodes[3];
				rig.Call("tvTopology_DoubleClick", tree, EventArgs.Empty);
				Assert.Same(rig.Get<TabPage>("pagePhyStatus"), rig.Get<TabControl>("tabControl").SelectedTab);
				Assert.Equal(8, Phy(rig).PhyIdentifier);
			}
		}

		[Fact]
		public void EventLogRecordsDeviceEvents()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				ListView events = rig.Get<ListView>("lvEvents");
				Assert.True(Rig.WaitFor(() => rig.Get<bool>("cliEnabled")));
				// DeviceSays sends unsolicited text on the line; this PHY 3 event becomes row 1,
				// after the Logon row, and switches to the Events page.
				rig.DeviceSays("%12 03 03%");
				Assert.True(Rig.WaitFor(() => rig.Get<TabControl>("tabControl").SelectedTab == rig.Get<TabPage>("pageEvents")));
				Assert.Equal("PHY 3 Ready, Link Enabled", events.Items[1].SubItems[1].Text + " " + events.Items[1].SubItems[2].Text);
				rig.DeviceSays("%11 1%");
				Assert.True(Rig.WaitFor(() => !rig.Get<bool>("expanderOn")));
				Assert.Equal("Expander Reboot", events.Items[2].SubItems[2].Text);

				rig.Restart();
				events = rig.Get<ListView>("lvEvents");
				Assert.Equal(new[] { "Logon", "PHY 3", "Expander", "Logoff" }, events.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

				int pages = 0;
				rig.Answer<PrintPreviewDialog>(d => pages = PreviewPages(d));
				rig.Click("mnuLogPrintPreview");
				Assert.Equal(1, pages);

				// Yes confirms the clear, which empties the view and deletes EventLog.txt in the
				// rig folder.
				rig.AnswerMessage(DialogResult.Yes);
				rig.Click("mnuLogClear");
				Assert.Empty(events.Items);
				Assert.False(File.Exists(Path.Combine(rig.Dir, "EventLog.txt")));
			}
		}

		private static int PreviewPages(PrintPreviewDialog d)
		{
			// The preview control fills its private page_infos field once pages are rendered; the
			// wait covers that, and the array length is the page count.
			Rig.WaitFor(() => Rig.Field<System.Drawing.Printing.PreviewPageInfo[]>(d.PrintPreviewControl, "page_infos") != null);
			return Rig.Field<System.Drawing.Printing.PreviewPageInfo[]>(d.PrintPreviewControl, "page_infos").Length;
		}

		[Fact]
		public void CliSendsKeysAndShowsTheAnswer()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				rig.Click("mnuViewCLI");
				Assert.True(Rig.WaitFor(() => rig.Get<bool>("cliEnabled")));
				TextBox cli = rig.Get<TextBox>("txtCLI");
				// The carriage return ends the line at the device, which echoes help and the \r,
				// adds \n, and replies Unknown command: help because the line does not start with
				// GUI, giving the text checked below.
				foreach (char c in "help\r")
					rig.Call("txtCLI_KeyPress", cli, new KeyPressEventArgs(c));
				Assert.True(Rig.WaitFor(() => cli.Text.Contains("help\r\nUnknown command: help\r\n")), cli.Text);
				string saved = Path.Combine(rig.Dir, "cli.txt");
				rig.Answer<Form>(f => SaveAs(f, saved));
				rig.Call("ctxmnuCLISave_Click", null, EventArgs.Empty);
				Assert.Equal(cli.Text, File.ReadAllText(saved));
				rig.Call("ctxmnuCLIClear_Click", null, EventArgs.Empty);
				Assert.Equal("", cli.Text);
			}
		}

		/// <summary>Types a file name into a save dialog and presses its Save button.</summary>
		private static void SaveAs(Form f, string file)
		{
			Control[] all = All(f).ToArray();
			// The editable combo box (DropDown style) is taken as the file name box, and the
			// button whose text without & is Save is pressed.
			all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
		}

		private static System.Collections.Generic.IEnumerable<Control> All(Control c)
		{
			return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
		}

		private static string Shown(Form f)
		{
			// Joins the texts of the top-level controls so a result dialog can be searched for
			// PASS, FAIL and counts.
			return string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
		}

		[Fact]
		public void BuiltInSelfTests()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				string result = null;
				// PHY 11 is disabled in the state, so the receive test fails and the result shows
				// its invalid dword count; PHY 0 is enabled, so the loop-back test passes.
				rig.Answer<frmBistPattern>(f => Rig.Field<ComboBox>(f, "cbxPhy").SelectedIndex = 11);
				rig.Answer<frmBistResult>(f => result = Shown(f));
				rig.Click("mnuBistRx");
				Assert.Contains("FAIL", result);
				Assert.Contains("26", result);
				rig.Answer<frmBistPattern>(f => Rig.Field<ComboBox>(f, "cbxPhy").SelectedIndex = 0);
				rig.Answer<frmBistResult>(f => result = Shown(f));
				rig.Click("mnuBistLoopback");
				Assert.Contains("PASS", result);
				rig.Answer<frmBistPattern>();
				rig.Answer<frmBistTransmit>();
				rig.Click("mnuBistTx");
				rig.Answer<frmBistDuration>(f => Rig.Field<NumericUpDown>(f, "numDuration").Value = 600);
				rig.Click("mnuBistDuration");
				rig.Answer<frmBistPhy>();
				rig.Click("mnuBistReset");
				// The dialog order proves each BIST menu item opened only its own dialogs; the
				// device stays logged on throughout.
				Assert.Equal(new[] { "frmBistPattern", "frmBistResult", "frmBistPattern", "frmBistResult", "frmBistPattern", "frmBistTransmit", "frmBistDuration", "frmBistPhy" },
					rig.Dialogs.Select(d => d.Split(':')[0]));
				Assert.True(rig.Get<bool>("expanderOn"));
			}
		}

		[Fact]
		public void StatisticsReadAndSetCounters()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				rig.Click("mnuViewStatistics");
				Assert.Equal(3u, rig.Get<PhyStatisticsView>("phystatisticsView").InvalidDwordCount);

				TabControl pages = rig.Get<TabControl>("tabControlStatistics");
				pages.SelectedTab = rig.Get<TabPage>("linkStatTabPage");
				Rig.Pump(100);
				Assert.Equal("00000120", rig.Get<Label>("lblCntr1Res").Text);
				rig.Get<ComboBox>("cbxCounter1Src").SelectedIndex = 14;
				rig.Get<RadioButton>("chkIsAlignPrim").Checked = true;
				rig.Get<ComboBox>("cbxSelectPrim").SelectedIndex = 2;
				// Set writes the counter sources and the primitive choice; blanking the combo and
				// refreshing must bring index 14 back from the device.
				rig.Call("btnSet_Click", null, EventArgs.Empty);
				rig.Get<ComboBox>("cbxCounter1Src").SelectedIndex = 0;
				rig.Call("btnRefresh_Click", null, EventArgs.Empty);
				Assert.Equal(14, rig.Get<ComboBox>("cbxCounter1Src").SelectedIndex);
				Assert.True(rig.Get<RadioButton>("chkIsAlignPrim").Checked);
				Assert.Equal("ALIGN (2)", rig.Get<ComboBox>("cbxSelectPrim").SelectedItem);
				rig.Get<ComboBox>("cbxCounter1Src").SelectedIndex = 15;
				rig.Get<ComboBox>("cbxCounter2Src").SelectedIndex = 14;
				rig.Get<TextBox>("txtMaxConnTime").Text = "00001F40";
				// Max connect time is written with counter 1 at source 15 and counter 2 at source
				// 14, and the hex text must stay as typed.
				rig.Call("btnSet_Click", null, EventArgs.Empty);
				Assert.Equal("00001F40", rig.Get<TextBox>("txtMaxConnTime").Text);

				pages.SelectedTab = rig.Get<TabPage>("pcmStatTabPage");
				rig.Get<ComboBox>("cbxPcmCounterSrc").SelectedIndex = 2;
				rig.Call("btnSet_Click", null, EventArgs.Empty);
				rig.Get<ComboBox>("cbxPcmCounterSrc").SelectedIndex = 0;
				rig.Call("btnRefresh_Click", null, EventArgs.Empty);
				Assert.Equal(2, rig.Get<ComboBox>("cbxPcmCounterSrc").SelectedIndex);

				// Resetting error counters for PHY 0 through frmStatConfig zeroes the invalid
				// dword count shown on the PHY tab.
				rig.Answer<frmStatConfig>(f =>
				{
					Rig.Field<CheckedListBox>(f, "clbPhys").SetItemChecked(0, true);
					Rig.Field<CheckBox>(f, "chkPhyResetErrCounters").Checked = true;
				});
				rig.Click("mnuConfigureStatistics");
				pages.SelectedTab = rig.Get<TabPage>("phyStatTabPage");
				Rig.Pump(100);
				Assert.Equal(0u, rig.Get<PhyStatisticsView>("phystatisticsView").InvalidDwordCount);
				rig.DeviceStops();
				rig.Get<TreeView>("tvPhyStatistics").SelectedNode = rig.Get<TreeView>("tvPhyStatistics").Nodes[2];
				Assert.False(rig.Get<bool>("expanderOn"));
			}
		}

		[Fact]
		public void ConfigurationFileAndEeprom()
		{
			using (Rig rig = new Rig(As7150))
			{
				rig.Logon();
				rig.AnswerMessage();
				rig.Click("mnuFileSave");
				string file = Path.Combine(Rig.Startup, "SettingsExp.xml");
				Assert.Contains("Configuration saved", rig.Last);
				// The saved vendor ID GENERIC is changed in the file, so seeing LOADED after the
				// load shows the load took the file's values.
				File.WriteAllText(file, File.ReadAllText(file).Replace(">GENERIC<", ">LOADED<"));
				rig.AnswerMessage();
				rig.Click("mnuFileLoad");
				Assert.Contains("Configuration loaded", rig.Last);
				Assert.Equal("LOADED", Expander(rig).VendorId);
				// No PHY was read before the save: PHY 0 keeps the device's values.
				SelectPhy(rig, 0);
				Assert.Equal("5A0B1C20 00003F10", rig.Get<PhyView>("phyView").Items[4].SubItems[1].Text);

				rig.AnswerMessage();
				rig.Click("mnuFileEEprom");
				Assert.Contains("Saved Configuration to EEPROM", rig.Last);
				rig.AnswerMessage();
				rig.Click("mnuFileClrEEprom");
				Assert.Contains("EEPROM Cleared", rig.Last);
			}
		}
	}
}
