using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SASProducts.Tests
{
	public class RuleTests
	{
		/// <summary>
		/// The text Rig records for the message box that a reply with the wrong token count brings
		/// up.
		/// </summary>
		const string Incompatible = "MessageBoxForm: Incompatible Firmware Revision for GUI";

		/// <summary>
		/// Each run of non-space characters is one match, so quoted fields with spaces would split;
		/// PhyData replies have none.
		/// </summary>
		static MatchCollection Words(string body) { return new Regex("[^ ]+").Matches(body); }

		// GUI 3 reply: PHY 0B, enabled, edge expander, 3.0 Gbps, address, rates 8 9 A 9, no virtual PHY,
		// timeout C, zones 105, flags, routing 2, config1, four counters, rx 1, tx 0.
		const string Gui3 = "0 0B 1 2 9 5A0B1C20 00003F07 8 9 A 9 0 C 00000105 1 0 1 0 0 0 1 2 00C36B56 "
			+ "0000000F 00000002 00000003 00000004 1 0";

		/// <summary>
		/// Gui3 has 29 tokens: PHY 0B reads as 11, timeout C as 12, and zones 00000105 has bits 0,
		/// 2 and 8 set, giving "0,2,8".
		/// </summary>
		[Fact]
		public void PhyDataParsesReplyAndBuildsRequest()
		{
			using (Rig rig = new Rig(device: false))
			{
				PhyData pd = new PhyData();
				pd.UpdateFromMatchCollection(Words(Gui3));
				Assert.Equal(11, pd.PhyIdentifier);
				Assert.True(pd.PhyEnabled);
				Assert.Equal(AttachedDeviceType.EdgeExpanderDevice, pd.AttachedDeviceType);
				Assert.Equal("5A0B1C20 00003F07", pd.AttachedSasAddressString);
				// Rate codes 8, 9 and A read as 1.5 Gbps, 3.0 Gbps and Unknown.
				Assert.Equal(new[] { LinkRate.Rate_3_0GBPS, LinkRate.Rate_1_5GBPS, LinkRate.Rate_3_0GBPS, LinkRate.Unknown, LinkRate.Rate_3_0GBPS },
					new[] { pd.NegotiatedPhysicalLinkRate, pd.ProgrammedMinimumPhysicalLinkRate, pd.ProgrammedMaximumPhysicalLinkRate,
						pd.HardwareMinimumPhysicalLinkRate, pd.HardwareMaximumPhysicalLinkRate });
				Assert.Equal(12, pd.PartialPathwayTimeout);
				Assert.Equal("0,2,8", pd.ZonesString);
				Assert.Equal(new[] { true, false, true, false, false, false, true },
					new[] { pd.AttachedSata, pd.SspInitiatorPort, pd.SspTargetPort, pd.StpInitiatorPort, pd.StpTargetPort, pd.SmpInitiatorPort, pd.SmpTargetPort });
				Assert.Equal(RoutingAttribute.Table, pd.RoutingAttribute);
				Assert.Equal(0x00C36B56u, pd.Configuration1RegisterData.Configuration1RegisterValue);
				Assert.Equal(new uint[] { 0xF, 2, 3, 4 }, new[] { pd.InvalidDwordCount, pd.DisparityErrorCount, pd.LossOfDwordSyncCount, pd.PhyResetProblemCount });
				Assert.True(pd.PhyRxInvert);
				Assert.False(pd.PhyTxInvert);
				Assert.Equal(new[] { AttachedDeviceType.EndDevice, AttachedDeviceType.FanoutExpanderDevice, AttachedDeviceType.NoDeviceAttached },
					new[] { "1", "3", "4" }.Select(pd.MatchStringToAttachedDeviceType).ToArray());
				Assert.Equal(RoutingAttribute.Subtractive, pd.MatchStringToRoutingAttribute("01"));

				// The request holds only the writable fields, in order: PHY, enabled, programmed
				// min and max rate, timeout, zones, routing, config1, reset-counters flag, rx and
				// tx invert.
				string[] expected = { "GUI 4", "0B", "1", "8", "9", "C", "00000105", "2", "00C36B56", "0", "1", "0" };
				Assert.Equal(expected, pd.BuildRequestParameters());

				// One token short, with other values: nothing may change.
				rig.AnswerMessage();
				// This reply has 28 tokens, one fewer than Gui3.
				pd.UpdateFromMatchCollection(Words("0 01 0 1 8 00000000 00000000 8 8 8 8 0 1 00000000 0 0 0 0 0 0 0 1 00000000 0 0 0 0 0"));
				Rig.Pump(100);
				Assert.Equal(Incompatible, rig.Last);
				Assert.Equal(expected, pd.BuildRequestParameters());
				// The counter still holds F from Gui3, not 0 from the rejected reply.
				Assert.Equal(0xFu, pd.InvalidDwordCount);

				// The reset flag is one-shot: index 9 reads "1" once, building clears the flag,
				// and the next request reads "0".
				pd.ResetAllErrorCounters = true;
				Assert.Equal("1", pd.BuildRequestParameters()[9]);
				Assert.False(pd.ResetAllErrorCounters);
				Assert.Equal("0", pd.BuildRequestParameters()[9]);
			}
		}

		[Fact]
		public void ExpanderViewParsesReplyChoosesFamilyAndBuildsRequests()
		{
			// A quoted field, spaces included, is one match, so 'Demo Expander 12' stays one
			// token.
			Regex quoted = new Regex(@"('[^']+')|[^ ]+");
			// Sixteen tokens; 0C reads as 12 PHYs, and 'GENERIC ' comes back trimmed as "GENERIC".
			string reply = "0 7154 1.02 0C 5A0B1C20 00003F00 5A0B1C21 00003F01 1 5A0B1C20 00003F3F 'Demo Expander 12' '0102' 'GENERIC ' 0100 0200";
			using (Rig rig = new Rig(device: false))
			try
			{
				ExpanderView v = new ExpanderView();
				v.UpdateFromMatchCollection(quoted.Matches(reply));
				Assert.Equal(ExpanderFamily.Family7154, CurrentExpander.ExpanderFamily);
				Assert.Equal(7154u, v.SasProductId);
				Assert.Equal("1.02", v.FirmwareRevision);
				Assert.Equal(12, v.PhysicalPhyCount);
				Assert.Equal(new uint[] { 0x5A0B1C20, 0x3F00, 0x5A0B1C21, 0x3F01, 0x5A0B1C20, 0x3F3F },
					new[] { v.SasAddressHiExp, v.SasAddressLoExp, v.SasAddressHi, v.SasAddressLo, v.SspVirtualPhySasAddressHi, v.SspVirtualPhySasAddressLo });
				Assert.True(v.SspVirtualPhyEnabled);
				Assert.Equal(new[] { "Demo Expander 12", "0102", "GENERIC" }, new[] { v.ProductId, v.ProductRev, v.VendorId });
				Assert.Equal(new uint[] { 0x100, 0x200 }, new[] { v.MaxRouteIndexes, v.DefaultMaxRouteIndexes });
				// The request takes the second address pair, MaxRouteIndexes and the virtual PHY
				// flag; the advanced one takes vendor, revision and product.
				string[] request = { "GUI 2", "5A0B1C21", "00003F01", "0100", "1" };
				string[] adv = { "GUI 12", "GENERIC", "0102", "Demo Expander 12" };
				Assert.Equal(request, v.BuildRequestParameters());
				Assert.Equal(adv, v.BuildAdvRequestParameters());

				rig.AnswerMessage();
				// Fifteen tokens, one short, so product 7150 here must change neither the product
				// ID nor the family.
				v.UpdateFromMatchCollection(quoted.Matches("0 7150 2.00 08 00000001 00000002 00000003 00000004 0 00000005 00000006 'X' 'Y' 'Z' 0010"));
				Rig.Pump(100);
				Assert.Equal(Incompatible, rig.Last);
				Assert.Equal(7154u, v.SasProductId);
				Assert.Equal(ExpanderFamily.Family7154, CurrentExpander.ExpanderFamily);
				Assert.Equal(request, v.BuildRequestParameters());
				Assert.Equal(adv, v.BuildAdvRequestParameters());

				// A full reply with product 7150 and virtual PHY flag 0 switches the family and
				// puts "0" at index 4 of the request.
				v.UpdateFromMatchCollection(quoted.Matches(reply.Replace(" 7154 ", " 7150 ").Replace(" 1 5A", " 0 5A")));
				Assert.Equal(ExpanderFamily.Family7150, CurrentExpander.ExpanderFamily);
				Assert.Equal("0", v.BuildRequestParameters()[4]);
			}
			finally
			{
				// Keeps the 7154 family set by parsing from leaking into later tests.
				CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
			}
		}

		[Fact]
		public void Configuration1RegisterDecodesPerFamilyAndDialogsRoundTrip()
		{
			// No Rig is needed: nothing here opens a message box.
			Configuration1RegisterData c = new Configuration1RegisterData();
			c.Configuration1RegisterValue = 0x00C36B56;
			Assert.Equal("00C36B56", c.Configuration1RegisterValueString);
			Assert.Equal(new[] { "152-159 mV", "5", "620mV", "True", "740mV", "False", "Off", "L1" },
				new[] { c.Family7150OobDetectThresholdString, c.Family7150EqualizationLevelString, c.Family7150SataTxDriveLevelString,
					c.Family7150SataDeEmphasisEnabledString, c.Family7150SasTxDriveLevelString, c.Family7150SasDeEmphasisEnabledString,
					c.Family7150SataPreEmphasisSelectString, c.Family7150SasPreEmphasisSelectString });
			Assert.Equal(new[] { "80 mV", "5", "Reserved", "1140-1438 mV", "1140-1438 mV", "840-1028 mV", "1:0.62", "1:0.55" },
				new[] { c.Family7154OobDetectThresholdString, c.Family7154EqualizationLevelString, c.Family7154SataTxDriveLevel1String,
					c.Family7154SataTxDriveLevel2String, c.Family7154SasTxDriveLevel1String, c.Family7154SasTxDriveLevel2String,
					c.Family7154SataDeEmphasisSelectString, c.Family7154SasDeEmphasisSelectString });

			// 7150: OOB codes 4-7, pre-emphasis Off or 4-7; de-emphasis on for SATA only, then SAS only.
			foreach (uint v in new uint[] { 0x00765A75, 0x0047D264 })
				using (frm7150SignalLevel f = new frm7150SignalLevel())
				{
					// Each value must come back unchanged through the dialog's property, so every
					// field it encodes survives the round trip.
					f.Configuration1Register = v;
					Assert.Equal(v, f.Configuration1Register);
				}
			using (frm7154SignalLevel f = new frm7154SignalLevel())
			{
				f.Configuration1Register = 0x00A9E671;
				Assert.Equal(0x00A9E671u, f.Configuration1Register);
			}
		}

		[Fact]
		public void DeviceMergesSameAddressAndOptionsExpKeepsPerPhyRules()
		{
			// A root at parent PHY -1 with no address.
			Device root = new Device(-1, "", "", TopologyDeviceType.RootExpander);
			root.AddDevice(8, "5A0B1C20 00003F07", "3.0 Gbps", TopologyDeviceType.SasDrive);
			// Same address as the PHY 8 device, so it merges: the parent PHYs become "8,9" while
			// the first link rate and type are kept.
			root.AddDevice(9, "5A0B1C20 00003F07", "1.5 Gbps", TopologyDeviceType.EdgeExpander);
			Assert.Equal(1, root.DeviceCount);
			Device d = root.GetDevice(0);
			Assert.Equal("8,9", d.ParentPhyString);
			Assert.Equal("3.0 Gbps", d.NegotiatedPhysicalLinkRateString);
			Assert.Equal(TopologyDeviceType.SasDrive, d.DeviceType);
			// A new address makes a second device, and the first device's PHY list does not
			// change.
			root.AddDevice(10, "5A0B1C20 00003F08", "1.5 Gbps", TopologyDeviceType.SataDrive);
			Assert.Equal(2, root.DeviceCount);
			Assert.Equal("10", root.GetDevice(1).ParentPhyString);
			Assert.Equal("8,9", root.GetDevice(0).ParentPhyString);

			// Each per-PHY array is sized by the PHY count, so index 11 is the last valid PHY.
			OptionsExp o = new OptionsExp(12);
			Assert.Equal(new[] { 12, 12, 12, 12 }, new[] { o._Config1Reg.Length, o._RxInvert.Length, o._TxInvert.Length, o._Subtractive.Length });
			o.SetSubtractive(11, 1);
			Assert.Equal(1u, o.GetSubtractive(11));
			// A value of 2 reads back as 0, not 2.
			o.SetSubtractive(11, 2);
			Assert.Equal(0u, o.GetSubtractive(11));
		}

		[Fact]
		public void EventsAreLoggedBySourceAndStatus()
		{
			using (Rig rig = new Rig(device: false))
			{
				ListView lv = rig.Get<ListView>("lvEvents");
				// Clears the list, puts the event body in the form's sbEvent buffer, runs
				// ProcessEvent and returns the rows as "source|status" joined by semicolons.
				Func<string, string> ev = body =>
				{
					lv.Items.Clear();
					StringBuilder sb = rig.Get<StringBuilder>("sbEvent");
					sb.Length = 0;
					sb.Append(body);
					rig.Call("ProcessEvent");
					// Read before the posted message runs.
					string rows = string.Join(";", lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text));
					Rig.Pump(100);
					return rows;
				};
				// After code 12, pairs of PHY and status follow: PHY 03 with status 03 and PHY 04
				// with status 02 give one row each.
				Assert.Equal("PHY 3|Ready, Link Enabled;PHY 4|Not Ready, Link Not Enabled", ev("12 03 03 04 02"));
				// Code 12 with no pairs, and a body whose code is not a number, each log one
				// Expander row with status -1.
				Assert.Equal("Expander|-1", ev("12 05"));
				Assert.Equal("Expander|-1", ev("x 1"));
				// Last, as the reboot's posted message logs off and adds a "Logoff" row.
				Assert.Equal("Expander|Expander Reboot", ev("11 1"));
			}
		}
	}
}
