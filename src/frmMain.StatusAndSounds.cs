/*
 * Switches the main form between the expander-connected and disconnected displays, and wraps
 * status-bar text, error boxes and optional wave playback. ShowExpanderOn stores the state in
 * expanderOn, which UpdateStatusBarStatus reads later. Sound calls do nothing while the PlaySounds
 * option is off.
 */
using System;
using System.Windows.Forms;

namespace SASProducts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void ShowExpanderOn(bool on)
		{
			expanderOn = on;
			if (on)
			{
				logonFlag = 1;
				GetExpanderStatus();
				phyCount = expanderView.PhysicalPhyCount;
				expanderPhyOptions = new int[phyCount];
				// One node per PHY, in PHY order: both trees are indexed by PHY number.
				tvPhyStatus.BeginUpdate();
				tvPhyStatistics.BeginUpdate();
				for (int i=0; i<phyCount; i++)
				{
					tvPhyStatus.Nodes.Add("PHY " + i.ToString());
					tvPhyStatistics.Nodes.Add("PHY " + i.ToString());
				}
				tvPhyStatus.EndUpdate();
				tvPhyStatistics.EndUpdate();
				allowSetExpanderParameters = true;
				refreshTopology = true;
				tabControl.SelectedTab = pageExpanderStatus;
			}
			else
			{
				ClearPhyStatus();
				ClearTopology();
				tvPhyStatistics.Nodes.Clear();
			}
		}

		private void UpdateStatusBarStatus()
		{
			sbStatus.Text = expanderOn ? " Ready" : "";
		}

		private void ShowFatalErrorMessage(string message)
		{
			MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void PlayWave(string sound, bool loop, bool wait)
		{
			if (!options.PlaySounds)
				return;
			uint flags = SND_FILENAME;
			// Without a wait request, SND_ASYNC makes PlaySound return at once; with one, the call
			// blocks until the sound finishes.
			if (!wait)
				flags |= SND_ASYNC;
			if (loop)
				flags |= SND_LOOP;
			PlaySound(sound.ToCharArray(), IntPtr.Zero, flags);
		}

		private void StopWave()
		{
			// A null sound with zero flags stops whatever PlaySound started, including a looping
			// wave.
			if (options.PlaySounds)
				PlaySound(null, IntPtr.Zero, 0);
		}
	}
}
