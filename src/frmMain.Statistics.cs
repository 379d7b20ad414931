/*
 * Drives the statistics screens of the main form by sending "GUI A", "GUI B" and "GUI C" text
 * commands over comPort and showing the replies. The two counter-source handlers keep the
 * max-connection-time box and the primitive checkboxes consistent with both counter sources. Each
 * primitive checkbox loads its group of strPrim entries into cbxSelectPrim. Every exchange follows
 * the same steps: return early if the expander is off, show the wait cursor, send and wait for a
 * %-delimited reply, split it into space-separated tokens, and then, in a finally block, restart
 * timerCLIDelay and restore the cursor. SetLinkStatistics writes the settings and then calls
 * GetLinkStatistics, which rebuilds the controls from the device's answer.
 */
using System;
using System.Windows.Forms;
using ComponentScience.TransPort;
using System.Text.RegularExpressions;
using System.Media;

namespace SASProducts
{
	/// <summary>
	/// Summary description for Main form (which handles ALL of the screens).
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Enables the controls that counter 1's source needs. Source 14 (Primitive Match) enables
        /// primitive selection, and 15 enables only the max connection time. Any other source keeps
        /// the primitive checkboxes enabled only while counter 2 uses source 14.
        /// </summary>
        private void Counter1SourceSelectedIndex_Change(object sender, System.EventArgs e)
        {
            // Index 14 turns on the whole primitive selection and checks the AIP box, so a new
            // Primitive Match selection starts on the AIP group.
            if (cbxCounter1Src.SelectedIndex == 14)
            {
                this.txtMaxConnTime.Enabled = false;
                this.chkIsAlignPrim.Enabled = true;
                this.chkIsAipPrim.Enabled = true;
                this.chkIsBrdcstPrim.Enabled = true;
                this.chkIsClosePrim.Enabled = true;
                this.chkIsNotifyPrim.Enabled = true;
                this.chkIsOpenPrim.Enabled = true;
                this.chkIsRrdyPrim.Enabled = true;
                this.chkIsSataPrim.Enabled = true;
                this.chkIsOtherPrim.Enabled = true;
                this.chkIsDonePrim.Enabled = true;
                this.chkIsNakPrim.Enabled = true;
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // an AIP box that is already checked raises no event here, and cbxSelectPrim keeps
                // whatever group it last held.
                this.chkIsAipPrim.Checked = true;
                this.cbxSelectPrim.Enabled = true;
            }
            else if (cbxCounter1Src.SelectedIndex == 15)
            {
                // Source 15 disables every primitive control whatever counter 2 uses, so
                // afterwards the checkboxes stay off even if counter 2 is still on source 14.
                this.txtMaxConnTime.Enabled = true;
                this.chkIsAlignPrim.Enabled = false;
                this.chkIsAipPrim.Enabled = false;
                this.chkIsBrdcstPrim.Enabled = false;
                this.chkIsClosePrim.Enabled = false;
                this.chkIsNotifyPrim.Enabled = false;
                this.chkIsOpenPrim.Enabled = false;
                this.chkIsRrdyPrim.Enabled = false;
                this.chkIsSataPrim.Enabled = false;
                this.chkIsOtherPrim.Enabled = false;
                this.chkIsDonePrim.Enabled = false;
                this.chkIsNakPrim.Enabled = false;
                this.cbxSelectPrim.Enabled = false;
            }
            else
            {
                // Only counter 1 on source 15 uses the max connection time, so every other source
                // disables it.
                this.txtMaxConnTime.Enabled = false;
                // Do not change the dropdown on source change.
                if (cbxCounter2Src.SelectedIndex != 14)
                {
                    this.chkIsAlignPrim.Enabled = false;
                    this.chkIsAipPrim.Enabled = false;
                    this.chkIsBrdcstPrim.Enabled = false;
                    this.chkIsClosePrim.Enabled = false;
                    this.chkIsNotifyPrim.Enabled = false;
                    this.chkIsOpenPrim.Enabled = false;
                    this.chkIsRrdyPrim.Enabled = false;
                    this.chkIsSataPrim.Enabled = false;
                    this.chkIsOtherPrim.Enabled = false;
                    this.chkIsDonePrim.Enabled = false;
                    this.chkIsNakPrim.Enabled = false;
                }
                else
                {
                    // Allow the user to change the selected instead.
                    this.chkIsAlignPrim.Enabled = true;
                    this.chkIsAipPrim.Enabled = true;
                    this.chkIsBrdcstPrim.Enabled = true;
                    this.chkIsClosePrim.Enabled = true;
                    this.chkIsNotifyPrim.Enabled = true;
                    this.chkIsOpenPrim.Enabled = true;
                    this.chkIsRrdyPrim.Enabled = true;
                    this.chkIsSataPrim.Enabled = true;
                    this.chkIsOtherPrim.Enabled = true;
                    this.chkIsDonePrim.Enabled = true;
                    this.chkIsNakPrim.Enabled = true;
                }
                // The list stays disabled even when the checkboxes stay on for counter 2. Checking
                // a box enables it again, because each checkbox handler sets cbxSelectPrim.Enabled
                // before it fills the list.
                this.cbxSelectPrim.Enabled = false;
            }
        }
        
        /// <summary>
        /// Counterpart for counter 2. The max connection time follows counter 1 alone, and the
        /// primitive checkboxes stay enabled while either counter uses source 14.
        /// </summary>
        private void Counter2SourceSelectedIndex_Change(object sender, System.EventArgs e)
        {
             if (cbxCounter2Src.SelectedIndex == 14)
            {
                // The max connection time is recomputed from counter 1 rather than left as it was,
                // so that this handler and counter 1's handler agree on it.
                this.txtMaxConnTime.Enabled = cbxCounter1Src.SelectedIndex == 15;
                this.chkIsAlignPrim.Enabled = true;
                this.chkIsAipPrim.Enabled = true;
                this.chkIsBrdcstPrim.Enabled = true;
                this.chkIsClosePrim.Enabled = true;
                this.chkIsNotifyPrim.Enabled = true;
                this.chkIsOpenPrim.Enabled = true;
                this.chkIsRrdyPrim.Enabled = true;
                this.chkIsSataPrim.Enabled = true;
                this.chkIsOtherPrim.Enabled = true;
                this.chkIsDonePrim.Enabled = true;
                this.chkIsNakPrim.Enabled = true;
                // The checkboxes become usable but the list does not. A primitive checkbox handler
                // enables it once a box is checked.
                this.cbxSelectPrim.Enabled = false;
            }
            else
            {
                // Counter1 sets max conn time.
                if (cbxCounter1Src.SelectedIndex != 15) this.txtMaxConnTime.Enabled = false;
                else this.txtMaxConnTime.Enabled = true;
                // Do not change the dropdown on source change.
                if (cbxCounter1Src.SelectedIndex != 14)
                {
                    // Neither counter is on source 14 here, so all primitive controls, the list
                    // included, are turned off.
                    this.chkIsAlignPrim.Enabled = false;
                    this.chkIsAipPrim.Enabled = false;
                    this.chkIsBrdcstPrim.Enabled = false;
                    this.chkIsClosePrim.Enabled = false;
                    this.chkIsNotifyPrim.Enabled = false;
                    this.chkIsOpenPrim.Enabled = false;
                    this.chkIsRrdyPrim.Enabled = false;
                    this.chkIsSataPrim.Enabled = false;
                    this.chkIsOtherPrim.Enabled = false;
                    this.chkIsDonePrim.Enabled = false;
                    this.chkIsNakPrim.Enabled = false;
                    this.cbxSelectPrim.Enabled = false;
                }
                else
                {
                    // Add protection
                    this.chkIsAlignPrim.Enabled = true;
                    this.chkIsAipPrim.Enabled = true;
                    this.chkIsBrdcstPrim.Enabled = true;
                    this.chkIsClosePrim.Enabled = true;
                    this.chkIsNotifyPrim.Enabled = true;
                    this.chkIsOpenPrim.Enabled = true;
                    this.chkIsRrdyPrim.Enabled = true;
                    this.chkIsSataPrim.Enabled = true;
                    this.chkIsOtherPrim.Enabled = true;
                    this.chkIsDonePrim.Enabled = true;
                    this.chkIsNakPrim.Enabled = true;
                    // Counter 1 is on source 14, so the full primitive selection stays usable,
                    // matching what counter 1's own handler set up.
                    this.cbxSelectPrim.Enabled = true;
                }
            }
        }
        
        /// <summary>
        /// Each primitive checkbox handler follows this pattern. On becoming checked it fills
        /// cbxSelectPrim with strPrim entries from its own *_INDEX up to, but not including, the
        /// next group's bound. Unchecking does nothing, so the list keeps its last group. Each
        /// group must hold at least one entry, because setting SelectedIndex to 0 on an empty list
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void chkIsAipPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsAipPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=AIP_INDEX; x<ALIGN_INDEX; x++)
                {
                    // i starts at 0 and rises with x, so each Insert appends. An AIP group of
                    // three entries ends up at list positions 0, 1 and 2.
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The Align group runs from ALIGN_INDEX up to BRDCST_INDEX, exclusive.
        /// </summary>
        private void chkIsAlignPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsAlignPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=ALIGN_INDEX; x<BRDCST_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The broadcast group runs from BRDCST_INDEX up to CLS_INDEX, exclusive.
        /// </summary>
        private void chkIsBrdcstPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsBrdcstPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=BRDCST_INDEX; x<CLS_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The close group runs from CLS_INDEX up to NOTIFY_INDEX, exclusive.
        /// </summary>
        private void chkIsClosePrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsClosePrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=CLS_INDEX; x<NOTIFY_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The notify group runs from NOTIFY_INDEX up to OPN_INDEX, exclusive.
        /// </summary>
        private void chkIsNotifyPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsNotifyPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=NOTIFY_INDEX; x<OPN_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The NAK group runs from NAK_INDEX up to RRDY_INDEX, exclusive.
        /// </summary>
        private void chkIsNakPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsNakPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=NAK_INDEX; x<RRDY_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The done group runs from DONE_INDEX up to SATA_INDEX, exclusive.
        /// </summary>
        private void chkIsDonePrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsDonePrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=DONE_INDEX; x<SATA_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The open group runs from OPN_INDEX up to DONE_INDEX, exclusive.
        /// </summary>
        private void chkIsOpenPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsOpenPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=OPN_INDEX; x<DONE_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The last group is the only one with an inclusive upper bound. It runs from OTHER_INDEX
        /// through MAX_INDEX, so strPrim needs at least MAX_INDEX + 1 entries.
        /// </summary>
        private void chkIsOtherPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsOtherPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=OTHER_INDEX; x<=MAX_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The RRDY group runs from RRDY_INDEX up to OTHER_INDEX, exclusive.
        /// </summary>
        private void chkIsRrdyPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsRrdyPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=RRDY_INDEX; x<OTHER_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The SATA group runs from SATA_INDEX up to NAK_INDEX, exclusive.
        /// </summary>
        private void chkIsSataPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsSataPrim.Checked)
            {
                int i =0;
                this.cbxSelectPrim.Enabled = true;
                // Always empty first
                this.cbxSelectPrim.Items.Clear();
                // Add in all the selectable items.
                for (int x=SATA_INDEX; x<NAK_INDEX; x++)
                {
                    this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                    i++;
                }
                // Always select item zero by default.
                this.cbxSelectPrim.SelectedIndex = 0;
            }
        }
		/// <summary>
		/// Keep track of which phy is selected, so we can return to the same phy in the child forms
		/// </summary>
		/// <param name="phy">The phy # that was selected from the tree view</param>
		private void SelectPhyStatistics(int phy)
		{
			// The phy is stored before any read, so a later SetLinkStatistics read-back, which
			// reads statisticsPhySelected, works on this phy.
			statisticsPhySelected = phy;
			// Only the reader for the visible tab runs. Any other tab stores the phy but sends
			// nothing.
			if (tabControlStatistics.SelectedTab == phyStatTabPage)
				GetPhyStatistics(phy);
			else if (tabControlStatistics.SelectedTab == linkStatTabPage)
				GetLinkStatistics(phy);
            else if (tabControlStatistics.SelectedTab == pcmStatTabPage)
                GetPCMStatistics(phy);
			// A read that timed out has logged off, which clears the tree.
			if (!expanderOn)
				return;

			// The tree node's index is used as the phy number, so the tree's nodes must be in phy
			// order with no gaps. A phy at or past the node count throws here.
			tvPhyStatistics.SelectedNode = tvPhyStatistics.Nodes[phy];
			tvPhyStatistics.Focus();
		}
		/// <summary>
		/// Retrieves the phy event counters from the device
		/// </summary>
		private void GetPhyStatistics(int phyNum)
		{
			// Nothing is sent while the expander is off. This return comes before the wait cursor
			// and the try, so there is nothing for the finally block to restore.
			if (!expanderOn)
				return;

			// The wait cursor is set before the try, so the finally block always undoes it, even
			// when parsing throws.
			Cursor = Cursors.WaitCursor;			
			sbStatus.Text = " Getting Phy Statistics";
			
			try
			{
				string msg = string.Empty;
				comPort.Open = true;
				// cliEnabled is cleared for the duration of the exchange. The finally block then
				// restarts timerCLIDelay.
				cliEnabled = false;
				
				// The phy is sent as two uppercase hex digits, so phy 10 becomes "GUI A 0A".
				string outgoing = "GUI A " +phyNum.ToString("X2");
                // Make sure that the result is right by delimiting.
				if (comPort.SendAndWait(3000, outgoing + "\n", @"%[^%]*%") >= 0)
				{
					// A non-negative SendAndWait result means the pattern matched. The matched
					// text, delimiters included, is read from WaitForLastMatch.
					msg = comPort.WaitForLastMatch.Value;

					if (msg != string.Empty)
					{
						// The % delimiters are trimmed and the rest is split on spaces. For
						// example, "%OK 1A 2B%" yields the tokens OK, 1A and 2B. A single token is
						// reported as the device's error text, and more than one token goes whole
						// to the phy view.
						Regex r = new Regex(@"[^ ]+");
                        // Clean out the user end if needed.
						MatchCollection mc = r.Matches(msg.Trim('%'));
                        // Show error no matter what.
						if (mc.Count > 1)
							phystatisticsView.UpdateFromMatchCollection(mc);
						else if(mc.Count ==1 )
							ShowFatalErrorMessage("Function response error: "+ mc[0].Value);
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
				// Add a final block that will execute no matter what
			finally
			{		
				// This block runs on success, on a failed wait, and on exceptions from Convert or
				// the view update, so the cursor and the CLI delay timer are always reset.
				Application.DoEvents();				
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Cursor = Cursors.Default;
			}//finally
		}//GetPhyStatistics

        /// <summary>
        /// Writes counter 1 and counter 2 sources for one phy, and then reads the link settings
        /// back. primMatchType picks the last field: 0 sends cbxSelect, 1 sends the max connection
        /// time, and 2 sends zeros. The same expander check, wait cursor and finally cleanup as the
        /// readers apply.
        /// </summary>
        private void SetLinkStatistics(int phyNum, int cbxSelect, int primMatchType)
        {
            string outgoing = "";
			if (!expanderOn)
				return;

			Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Setting Link Statistics";
			
			try
			{
				string msg = string.Empty;
				comPort.Open = true;
				cliEnabled = false;
				
                // Sources go as single hex digits and cbxSelect as eight. Phy 3 with sources 14
                // and 2 and a selection of 5 gives "GUI B 03", then E, 2 and 00000005. Any
                // primMatchType other than 0, 1 or 2 leaves outgoing empty, so only the newline is
                // sent.
                if (primMatchType == 0)
                {
                    outgoing = "GUI B "
                        +phyNum.ToString("X2")
                        +"  "
                        +cbxCounter1Src.SelectedIndex.ToString("X1")
                        +" "
                        +cbxCounter2Src.SelectedIndex.ToString("X1")
                        +" "
                        +cbxSelect.ToString("X8");
                }
                else if (primMatchType == 1)
                {
    				// The max connection time text is sent exactly as typed, with no parsing or
    				// padding.
    				outgoing = "GUI B "
	    					+phyNum.ToString("X2")
		    				+" "
			    			+cbxCounter1Src.SelectedIndex.ToString("X1")
				    		+" "
					    	+cbxCounter2Src.SelectedIndex.ToString("X1")
                            +" "
                            +txtMaxConnTime.Text;
                } 
                else if (primMatchType == 2)
                {
                    // A fixed eight-zero field keeps the frame the same length when neither a
                    // primitive nor a connection time applies.
                    outgoing = "GUI B "
						+phyNum.ToString("X2")
						+" "
						+cbxCounter1Src.SelectedIndex.ToString("X1")
						+" "
						+cbxCounter2Src.SelectedIndex.ToString("X1")
						+" 00000000";
                }
                // Make sure that the result is right by delimiting.
				if (comPort.SendAndWait(3000, outgoing + "\n", @"%[^%]*%") >= 0)
				{
					// The reply goes through the same trim and split as the readers, but its
					// tokens are only counted.
					msg = comPort.WaitForLastMatch.Value;

					if (msg != string.Empty)
					{
						Regex r = new Regex(@"[^ ]+");
                        // Clean out the user end if needed.
						MatchCollection mc = r.Matches(msg.Trim('%'));
						// Any token counts as acceptance here. The settings are then read back so
						// the link panel reflects what the device holds. The read-back uses
						// statisticsPhySelected, the phy last chosen in the tree, not phyNum.
						if(mc.Count > 0 )
							GetLinkStatistics(statisticsPhySelected);
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
				// Add a final block that will execute no matter what
			finally
			{		
				// The nested GetLinkStatistics call has already run its own finally by now, so
				// this cleanup runs a second time after it.
				Application.DoEvents();
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Cursor = Cursors.Default;
			}//finally
		}//SetLinkStatistics
		/// <summary>
		/// Retrieves the link event counters from the device
		/// </summary>
		private void GetLinkStatistics(int phyNum)
		{			
			// Like the other readers, this returns before touching the cursor when the expander is
			// off.
			if (!expanderOn)
				return;

			Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Getting Link Statistics";
			
			try
			{
				string msg = string.Empty;
				comPort.Open = true;
				cliEnabled = false;
				
				// Builds "GUI C" followed by the two-digit hex phy, so phy 1 becomes "GUI C 01".
				string outgoing = "GUI C " +phyNum.ToString("X2");
                // Make sure that the result is right by delimiting.
				if (comPort.SendAndWait(3000, outgoing + "\n", @"%[^%]*%") >= 0)
				{
					msg = comPort.WaitForLastMatch.Value;

					if (msg != string.Empty)
					{
						Regex r = new Regex(@"[^ ]+");
                        // Clean out the user end if needed.
						MatchCollection mc = r.Matches(msg.Trim('%'));
                        // Show error no matter what.
						if (mc.Count > 1)
						{
							// Tokens 1 and 2 are the counter values in hex. They are reformatted
							// to eight digits, so "1F" is shown as "0000001F". A token that is not
							// hex makes Convert throw FormatException, and only the finally block
							// then runs.
							lblCntr1Res.Text = Convert.ToUInt32( mc[1].Value.ToString(), 16).ToString("X8");
							lblCntr2Res.Text = Convert.ToUInt32( mc[2].Value.ToString(), 16).ToString("X8");
							// Tokens 3 and 4 are the source indexes in hex, so "E" selects 14.
							// These are set before the branches below, which test the new
							// selections.
							cbxCounter1Src.SelectedIndex=Convert.ToInt32(mc[3].Value.ToString(),16);
							cbxCounter2Src.SelectedIndex=Convert.ToInt32(mc[4].Value.ToString(),16);
                            // Force the max connection time field to display the value.
                            if (cbxCounter1Src.SelectedIndex == 15)
                            {
                                this.txtMaxConnTime.Enabled = true;
                                // The connection time is re-padded to eight hex digits, so "3E8"
                                // shows as "000003E8".
                                this.txtMaxConnTime.Text = (Convert.ToInt32(mc[5].Value,16)).ToString("X8");
                            }
                            // Display the cbxSelectPrim correctly.
							else if (cbxCounter1Src.SelectedIndex == 14
                                || cbxCounter2Src.SelectedIndex == 14)
                            {
                                // The sixth token has two meanings. With counter 1 on source 15 it
                                // is the max connection time only; otherwise, when either counter
                                // uses source 14, it is a flat index into strPrim. This chain
                                // finds the group holding that index, so the *_INDEX bounds must
                                // rise in the order tested here, AIP first and OTHER last, with
                                // MAX_INDEX as the last valid entry.
                                if (Convert.ToInt32(mc[5].Value,16) < ALIGN_INDEX)
                                {
                                    // The AIP branch uses the device index directly as the list
                                    // position. This matches only when AIP_INDEX is zero, whereas
                                    // every later branch subtracts its group's start.
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    // The box is checked before the list is rebuilt, and the list
                                    // is then cleared and filled here anyway. The final selection
                                    // therefore comes from the device index, not from any default
                                    // the checkbox handler might set.
                                    this.chkIsAipPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=AIP_INDEX; x<ALIGN_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16);
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < BRDCST_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsAlignPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=ALIGN_INDEX; x<BRDCST_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // The position is the flat index minus the group start. If
                                    // ALIGN_INDEX were 8, a token of "A" (10) would select the
                                    // third Align entry, position 2.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - ALIGN_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < CLS_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsBrdcstPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=BRDCST_INDEX; x<CLS_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus BRDCST_INDEX gives the position within the
                                    // broadcast list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - BRDCST_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < NOTIFY_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsClosePrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=CLS_INDEX; x<NOTIFY_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus CLS_INDEX gives the position within the
                                    // close list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - CLS_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < OPN_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsNotifyPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=NOTIFY_INDEX; x<OPN_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus NOTIFY_INDEX gives the position within the
                                    // notify list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - NOTIFY_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < DONE_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsOpenPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=OPN_INDEX; x<DONE_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus OPN_INDEX gives the position within the
                                    // open list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - OPN_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < SATA_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsDonePrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=DONE_INDEX; x<SATA_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus DONE_INDEX gives the position within the
                                    // done list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - DONE_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < NAK_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsSataPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=SATA_INDEX; x<NAK_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus SATA_INDEX gives the position within the
                                    // SATA list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - SATA_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value,16) < RRDY_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsNakPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=NAK_INDEX; x<RRDY_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus NAK_INDEX gives the position within the NAK
                                    // list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - NAK_INDEX;
                                 }
                                else if (Convert.ToInt32(mc[5].Value,16) < OTHER_INDEX)
                                {
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsRrdyPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=RRDY_INDEX; x<OTHER_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    // Flat index minus RRDY_INDEX gives the position within the
                                    // RRDY list.
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - RRDY_INDEX;
                                 }
                                else
                                {
                                    // Every index at or above OTHER_INDEX lands here. An index
                                    // past MAX_INDEX gives a position beyond the list, and setting
                                    // it throws ArgumentOutOfRangeException.
                                    int i = 0;
                                    this.cbxSelectPrim.Enabled = true;
                                    this.chkIsOtherPrim.Checked = true;
                                    this.cbxSelectPrim.Items.Clear();
                                    for (int x=OTHER_INDEX; x<=MAX_INDEX; x++)
                                    {
                                        this.cbxSelectPrim.Items.Insert(i,strPrim[x]);
                                        i++;
                                    }
                                    this.cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value,16) - OTHER_INDEX;
                                }
                            }
                        }
						else if(mc.Count ==1 )
							ShowFatalErrorMessage("Function response error: "+ mc[0].Value);
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
				// Add a final block that will execute no matter what
			finally
			{		
				// DoEvents lets pending UI messages, such as the control changes made above, be
				// processed before the status bar is refreshed and the cursor is restored.
				Application.DoEvents();				
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Cursor = Cursors.Default;
			}//finally
		}//GetLinkStatistics
	}
}
