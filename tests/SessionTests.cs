/*
 * Drives the main form through a Rig, checking that logon fills the status tree, logoff clears it
 * and logs both events, and logon without a device fails.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SASProducts.Tests
{
	public class SessionTests
	{
		[Fact]
		public void LogonAndLogoffAreLogged()
		{
			using (Rig rig = new Rig())
			{
				rig.Logon();
				Assert.Equal(12, rig.Get<TreeView>("tvPhyStatus").Nodes.Count);
				rig.Click("mnuFileLogoff");
				Assert.False(rig.Get<bool>("expanderOn"));
				Assert.Empty(rig.Get<TreeView>("tvPhyStatus").Nodes);
				string log = File.ReadAllText(Path.Combine(rig.Dir, "EventLog.txt"));
				Assert.Contains("#Logon#", log);
				Assert.Contains("#Logoff#", log);
			}
		}

		[Fact]
		public void LogonWithNoDeviceAnsweringFails()
		{
			using (Rig rig = new Rig(device: false))
			{
				// Set up before clicking Logon, ahead of the failure message that rig.Last is
				// checked for.
				rig.AnswerMessage();
				rig.Click("mnuFileLogon");
				Assert.False(rig.Get<bool>("expanderOn"));
				Assert.Contains("Unable to communicate", rig.Last);
			}
		}
	}
}
