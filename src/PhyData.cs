/*
 * Holds the settings, status and error counters of one PHY as reported by the device firmware, and
 * carries the user's edits back to the device. UpdateFromMatchCollection fills the fields from a
 * 29-entry regex match collection of hex text. The ...String properties render the fields for
 * display, and the Edit... methods change single settings through modal dialogs.
 * BuildRequestParameters packs the writable settings into a 12-string request that starts with
 * "GUI 4". The MatchStringTo... and LinkRateToParameterString helpers translate between firmware
 * codes and the LinkRate, AttachedDeviceType and RoutingAttribute enums, and Copy moves every
 * field from another instance.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
namespace SASProducts
{
    /// <summary>
    /// PhyData
    /// </summary>
    public class PhyData
	{
        /// <summary>
        /// A negative value means no PHY is selected, which PhyIdentifierString shows as "Not
        /// Selected". The request sends this value as two hex digits.
        /// </summary>
        int _PhyIdentifier;
        bool _PhyEnabled;
        AttachedDeviceType _AttachedDeviceType;
        LinkRate _NegotiatedPhysicalLinkRate;
        /// <summary>
        /// The attached SAS address is kept as two 32-bit halves. The low half is here and the high
        /// half is below, and AttachedSasAddressString shows the high half first.
        /// </summary>
        UInt32 _AttachedSasAddressLo;
        UInt32 _AttachedSasAddressHi;
        LinkRate _ProgrammedMinimumPhysicalLinkRate;
        LinkRate _ProgrammedMaximumPhysicalLinkRate;
        LinkRate _HardwareMinimumPhysicalLinkRate;
        LinkRate _HardwareMaximumPhysicalLinkRate;
        bool _VirtualPhy;
        int _PartialPathwayTimeout;
        /// <summary>
        /// Holds one bit per zone number 0 through 8. Only those nine positions are read when the
        /// zones are shown or packed into a request.
        /// </summary>
        BitArray _Zones;
        bool _AttachedSata;
        bool _SspInitiatorPort;
        bool _SspTargetPort;
        bool _StpInitiatorPort;
        bool _StpTargetPort;
        bool _SmpInitiatorPort;
        bool _SmpTargetPort;
        RoutingAttribute _RoutingAttribute;
        /// <summary>
        /// Created with the instance so that UpdateFromMatchCollection, Copy and the signal-level
        /// editors can write Configuration1RegisterValue into it without first assigning an object.
        /// </summary>
        Configuration1RegisterData _Configuration1RegisterData = new Configuration1RegisterData();
        /// <summary>
        /// These four counters are filled from the device and shown in hex. BuildRequestParameters
        /// does not send them; it only sends the ResetAllErrorCounters flag.
        /// </summary>
        UInt32 _InvalidDwordCount;
        UInt32 _DisparityErrorCount;
        UInt32 _LossOfDwordSyncCount;
        UInt32 _PhyResetProblemCount;
        bool _PhyRxInvert;
        bool _PhyTxInvert;
        /// <summary>
        /// A one-shot request flag. It goes into the next request built and is then cleared by
        /// BuildRequestParameters.
        /// </summary>
        bool _ResetAllErrorCounters = false;
        /// <summary>
        /// Constructor
        /// </summary>
        public PhyData()
        {
            // Nine false bits give a fresh instance an empty zone set, so ZonesString returns an
            // empty string before any data arrives.
            _Zones = new BitArray(9,false);
        }
        public int PhyIdentifier
        {
            get
            {
                return(_PhyIdentifier);
            }
            set
            {
                _PhyIdentifier = value;
            }
        }
        public string PhyIdentifierString
        {
            get
            {
                // For example, an identifier of -1 gives "Not Selected", and 12 gives "12" in
                // decimal, although the request sends it as hex "0C".
                if (_PhyIdentifier < 0)
                {
                   return("Not Selected");
                }
                else
                {
                   return(_PhyIdentifier.ToString());
                }
            }
        }
        public bool PhyEnabled
        {
            get
            {
                return(_PhyEnabled);
            }
            set
            {
                _PhyEnabled = value;
            }
        }
        public string PhyEnabledString
        {
            get
            {
                return(_PhyEnabled.ToString());
            }
        }
        public AttachedDeviceType AttachedDeviceType
        {
            get
            {
                return(_AttachedDeviceType);
            }
            set
            {
                _AttachedDeviceType = value;
            }
        }
        public string AttachedDeviceTypeString
        {
            get
            {
                // The default branch covers NoDeviceAttached and any other value, so unmapped
                // codes also show as "No Device Attached".
                switch (_AttachedDeviceType)
                {
                    case AttachedDeviceType.EndDevice:
                    {
                        return("End Device");
                    }
                    case AttachedDeviceType.EdgeExpanderDevice:
                    {
                        return("Edge Expander Device");
                    }
                    case AttachedDeviceType.FanoutExpanderDevice:
                    {
                        return("Fanout Expander Device");
                    }
                    default:
                    {
                        return("No Device Attached");
                    }
                }
            }
        }
        public LinkRate NegotiatedPhysicalLinkRate
        {
            get
            {
                return(_NegotiatedPhysicalLinkRate);
            }
            set
            {
                _NegotiatedPhysicalLinkRate = value;
            }
        }
        public string NegotiatedPhysicalLinkRateString
        {
            get
            {
                // Only the two known rates get a text. LinkRate.Unknown, which
                // MatchStringToLinkRate returns for any unmapped firmware code, shows as "Unknown"
                // here.
                switch (_NegotiatedPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                    {
                        return("1.5 Gbps");
                    }
                    case LinkRate.Rate_3_0GBPS:
                    {
                        return("3.0 Gbps");
                    }
                    default:
                    {
                        return("Unknown");
                    }
                }
            }
        }
        public UInt32 AttachedSasAddressLo
        {
            get
            {
                return(_AttachedSasAddressLo);
            }
            set
            {
                _AttachedSasAddressLo = value;
            }
        }
        public UInt32 AttachedSasAddressHi
        {
            get
            {
                return(_AttachedSasAddressHi);
            }
            set
            {
                _AttachedSasAddressHi = value;
            }
        }
        public string AttachedSasAddressString
        {
            get
            {
                // Each half is padded to eight hex digits. For example, Hi 0x12 and Lo 0xAB give
                // "00000012 000000AB".
                return(_AttachedSasAddressHi.ToString("X8") + " " + _AttachedSasAddressLo.ToString("X8"));
            }
        }
        public LinkRate ProgrammedMinimumPhysicalLinkRate
        {
            get
            {
                return(_ProgrammedMinimumPhysicalLinkRate);
            }
            set
            {
                _ProgrammedMinimumPhysicalLinkRate = value;
            }
        }
        public string ProgrammedMinimumPhysicalLinkRateString
        {
            get
            {
                // Unlike the negotiated rate, a value other than the two known rates shows as "Not
                // Programmable" in this property and in the other three programmed and hardware
                // rate strings.
                switch (_ProgrammedMinimumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                    {
                        return("1.5 Gbps");
                    }
                    case LinkRate.Rate_3_0GBPS:
                    {
                        return("3.0 Gbps");
                    }
                    default:
                    {
                        return("Not Programmable");
                    }
                }
            }
        }
        public LinkRate ProgrammedMaximumPhysicalLinkRate
        {
            get
            {
                return(_ProgrammedMaximumPhysicalLinkRate);
            }
            set
            {
                _ProgrammedMaximumPhysicalLinkRate = value;
            }
        }
        public string ProgrammedMaximumPhysicalLinkRateString
        {
            get
            {
                switch (_ProgrammedMaximumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                    {
                        return("1.5 Gbps");
                    }
                    case LinkRate.Rate_3_0GBPS:
                    {
                        return("3.0 Gbps");
                    }
                    default:
                    {
                        return("Not Programmable");
                    }
                }
            }
        }
        public LinkRate HardwareMinimumPhysicalLinkRate
        {
            get
            {
                return(_HardwareMinimumPhysicalLinkRate);
            }
            set
            {
                _HardwareMinimumPhysicalLinkRate = value;
            }
        }
        public string HardwareMinimumPhysicalLinkRateString
        {
            get
            {
                switch (_HardwareMinimumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                    {
                        return("1.5 Gbps");
                    }
                    case LinkRate.Rate_3_0GBPS:
                    {
                        return("3.0 Gbps");
                    }
                    default:
                    {
                        return("Not Programmable");
                    }
                }
            }
        }
        public LinkRate HardwareMaximumPhysicalLinkRate
        {
            get
            {
                return(_HardwareMaximumPhysicalLinkRate);
            }
            set
            {
                _HardwareMaximumPhysicalLinkRate = value;
            }
        }
        public string HardwareMaximumPhysicalLinkRateString
        {
            get
            {
                // Reads through the property rather than the field, which returns the same stored
                // value.
                switch (this.HardwareMaximumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                    {
                        return("1.5 Gbps");
                    }
                    case LinkRate.Rate_3_0GBPS:
                    {
                        return("3.0 Gbps");
                    }
                    default:
                    {
                        return("Not Programmable");
                    }
                }
            }
        }
        public bool VirtualPhy
        {
            get
            {
                return(_VirtualPhy);
            }
            set
            {
                _VirtualPhy = value;
            }
        }
        public string VirtualPhyString
        {
            get
            {
                return(_VirtualPhy.ToString());
            }
        }
        public int PartialPathwayTimeout
        {
            get
            {
                return(_PartialPathwayTimeout);
            }
            set
            {
                _PartialPathwayTimeout = value;
            }
        }
        public string PartialPathwayTimeoutString
        {
            get
            {
                return(_PartialPathwayTimeout.ToString());
            }
        }
        public BitArray Zones
        {
            get
            {
                return(_Zones);
            }
            set
            {
                _Zones = value;
            }
        }
        public string ZonesString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Builds a comma-separated list of the set zone numbers in ascending order. For
                // example, bits 0, 3 and 8 set give "0,3,8", and no bits set give an empty string.
                for (int i=0;i<9;i++)
                {
                    if (_Zones[i])
                    {
                        // A comma goes in only before the second and later numbers, so the list
                        // has no leading or trailing separator.
                        if (sb.Length > 0)
                        {
                            sb.Append(",");
                        }
                        sb.Append(i.ToString());
                    }
                }
                return(sb.ToString());
            }
        }
        public bool AttachedSata
        {
            get
            {
                return(_AttachedSata);
            }
            set
            {
                _AttachedSata = value;
            }
        }
        public string AttachedSataString
        {
            get
            {
                return(_AttachedSata.ToString());
            }
        }
        public bool SspInitiatorPort
        {
            get
            {
                return(_SspInitiatorPort);
            }
            set
            {
                _SspInitiatorPort = value;
            }
        }
        public string SspInitiatorPortString
        {
            get
            {
                return(_SspInitiatorPort.ToString());
            }
        }
        public bool SspTargetPort
        {
            get
            {
                return(_SspTargetPort);
            }
            set
            {
                _SspTargetPort = value;
            }
        }
        public string SspTargetPortString
        {
            get
            {
                return(_SspTargetPort.ToString());
            }
        }
        public bool StpInitiatorPort
        {
            get
            {
                return(_StpInitiatorPort);
            }
            set
            {
                _StpInitiatorPort = value;
            }
        }
        public string StpInitiatorPortString
        {
            get
            {
                return(_StpInitiatorPort.ToString());
            }
        }
        public bool StpTargetPort
        {
            get
            {
                return(_StpTargetPort);
            }
            set
            {
                _StpTargetPort = value;
            }
        }
        public string StpTargetPortString
        {
            get
            {
                return(_StpTargetPort.ToString());
            }
        }
        public bool SmpInitiatorPort
        {
            get
            {
                return(_SmpInitiatorPort);
            }
            set
            {
                _SmpInitiatorPort = value;
            }
        }
        public string SmpInitiatorPortString
        {
            get
            {
                return(_SmpInitiatorPort.ToString());
            }
        }
        public bool SmpTargetPort
        {
            get
            {
                return(_SmpTargetPort);
            }
            set
            {
                _SmpTargetPort = value;
            }
        }
        public string SmpTargetPortString
        {
            get
            {
                return(_SmpTargetPort.ToString());
            }
        }
        public RoutingAttribute RoutingAttribute
        {
            get
            {
                return(_RoutingAttribute);
            }
            set
            {
                _RoutingAttribute = value;
            }
        }
        public string RoutingAttributeString
        {
            get
            {
                // Subtractive and Table are matched explicitly. Direct and any other value fall to
                // the default and show as "Direct".
                switch (_RoutingAttribute)
                {
                    case RoutingAttribute.Subtractive:
                    {
                        return("Subtractive");
                    }
                    case RoutingAttribute.Table:
                    {
                        return("Table");
                    }
                    default:
                    {
                        return("Direct");
                    }
                }
            }
        }
        /// <summary>
        /// The setter can replace the register object. Copy and the signal-level editors instead
        /// assign into the current object's Configuration1RegisterValue.
        /// </summary>
        public Configuration1RegisterData Configuration1RegisterData
        {
            get
            {
                return(_Configuration1RegisterData);
            }
            set
            {
                _Configuration1RegisterData = value;
            }
        }
        public UInt32 InvalidDwordCount
        {
            get
            {
                return(_InvalidDwordCount);
            }
            set
            {
                _InvalidDwordCount = value;
            }
        }
        public string InvalidDwordCountString
        {
            get
            {
                // Counters are shown as eight hex digits, not decimal. For example, 255 shows as
                // "000000FF".
                return(_InvalidDwordCount.ToString("X8"));
            }
        }
        public UInt32 DisparityErrorCount
        {
            get
            {
                return(_DisparityErrorCount);
            }
            set
            {
                _DisparityErrorCount = value;
            }
        }
        public string DisparityErrorCountString
        {
            get
            {
                return(_DisparityErrorCount.ToString("X8"));
            }
        }
        public UInt32 LossOfDwordSyncCount
        {
            get
            {
                return(_LossOfDwordSyncCount);
            }
            set
            {
                _LossOfDwordSyncCount = value;
            }
        }
        public string LossOfDwordSyncCountString
        {
            get
            {
                return(_LossOfDwordSyncCount.ToString("X8"));
            }
        }
        public UInt32 PhyResetProblemCount
        {
            get
            {
                return(_PhyResetProblemCount);
            }
            set
            {
                _PhyResetProblemCount = value;
            }
        }
        public string PhyResetProblemCountString
        {
            get
            {
                return(_PhyResetProblemCount.ToString("X8"));
            }
        }
        public bool PhyRxInvert
        {
            get
            {
                return(_PhyRxInvert);
            }
            set
            {
                _PhyRxInvert = value;
            }
        }
        public string PhyRxInvertString
        {
            get
            {
                return(_PhyRxInvert.ToString());
            }
        }
        public string PhyTxInvertString
        {
            get
            {
                return(_PhyTxInvert.ToString());
            }
        }
        public bool PhyTxInvert
        {
            get
            {
                return(_PhyTxInvert);
            }
            set
            {
                _PhyTxInvert = value;
            }
        }
        public bool ResetAllErrorCounters
        {
            get
            {
                return(_ResetAllErrorCounters);
            }
            set
            {
                _ResetAllErrorCounters = value;
            }
        }
        /// <summary>
        /// Convert a match collection from an info message into a PhyData object
        /// </summary>
        /// <param name="mc"></param>
        public void UpdateFromMatchCollection(MatchCollection mc)
        {
            // The firmware reply must yield exactly 29 matches. Index 0 is never read, and indices
            // 1 to 28 map in order onto the fields below. With any other count, no field is
            // changed.
            if (mc.Count == 29)
            {
                // Every value is parsed as base-16 text. A non-hex match makes Convert throw, and
                // fields assigned before the failing one keep their new values.
                PhyIdentifier = Convert.ToInt32(mc[1].Value,16);
                // Flags are true only when the parsed value is exactly 1. For example, "1" gives
                // true, while "0" or "2" give false.
                PhyEnabled = (Convert.ToInt32(mc[2].Value,16) == 1);
                AttachedDeviceType = MatchStringToAttachedDeviceType(mc[3].Value);
                NegotiatedPhysicalLinkRate = MatchStringToLinkRate(mc[4].Value);
                AttachedSasAddressHi = Convert.ToUInt32(mc[5].Value,16);
                AttachedSasAddressLo = Convert.ToUInt32(mc[6].Value,16);
                ProgrammedMinimumPhysicalLinkRate = MatchStringToLinkRate(mc[7].Value);
                ProgrammedMaximumPhysicalLinkRate = MatchStringToLinkRate(mc[8].Value);
                HardwareMinimumPhysicalLinkRate = MatchStringToLinkRate(mc[9].Value);
                HardwareMaximumPhysicalLinkRate = MatchStringToLinkRate(mc[10].Value);
                VirtualPhy = (Convert.ToInt32(mc[11].Value,16) == 1);
                PartialPathwayTimeout = Convert.ToInt32(mc[12].Value,16);
                // The raw zone mask is held in a local and only turned into bits at the end, after
                // all the other fields are set.
                UInt32 zones = Convert.ToUInt32(mc[13].Value,16);
                AttachedSata = (Convert.ToInt32(mc[14].Value,16) == 1);
                SspInitiatorPort = (Convert.ToInt32(mc[15].Value,16) == 1);
                SspTargetPort = (Convert.ToInt32(mc[16].Value,16) == 1);
                StpInitiatorPort = (Convert.ToInt32(mc[17].Value,16) == 1);
                StpTargetPort = (Convert.ToInt32(mc[18].Value,16) == 1);
                SmpInitiatorPort = (Convert.ToInt32(mc[19].Value,16) == 1);
                SmpTargetPort = (Convert.ToInt32(mc[20].Value,16) == 1);
                RoutingAttribute = MatchStringToRoutingAttribute(mc[21].Value);
                // Written into the existing register object rather than replacing it, so any other
                // holder of that object sees the new value.
                Configuration1RegisterData.Configuration1RegisterValue = Convert.ToUInt32(mc[22].Value,16);
                InvalidDwordCount = Convert.ToUInt32(mc[23].Value,16);
                DisparityErrorCount = Convert.ToUInt32(mc[24].Value,16);
                LossOfDwordSyncCount = Convert.ToUInt32(mc[25].Value,16);
                PhyResetProblemCount = Convert.ToUInt32(mc[26].Value,16);
                PhyRxInvert = (Convert.ToUInt32(mc[27].Value,16) == 1);
                PhyTxInvert = (Convert.ToUInt32(mc[28].Value,16) == 1);
                // A fresh 36-bit array replaces the old Zones object. Only bits 0 to 8 are set
                // from the mask, and bits 9 to 35 stay false.
                BitArray bits = new BitArray(36);
                for (int i=0;i<9;i++)
                {
                    // Tests each of the low nine mask bits in turn. For example, a mask of 0x105
                    // sets bits 0, 2 and 8, and any mask bit above bit 8 is ignored.
                    UInt32 mask = ((UInt32)1) << i;
                    bits[i] = ((zones & mask) != 0);
                }
                Zones = bits;
            }
            else
            {
                // The message names the firmware revision as incompatible because the reply did
                // not have the expected field count. The object keeps its previous values.
                MessageBox.Show("Incompatible Firmware Revision for GUI",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Convert a MatchCollection string to a LinkRate
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public LinkRate MatchStringToLinkRate(string match)
        {
            // The text is read as hex. For example, "8" or "08" give Rate_1_5GBPS, "9" gives
            // Rate_3_0GBPS, and any other value, such as "A", gives Unknown.
            int rate = Convert.ToInt32(match,16);
            switch (rate)
            {
                case 0x08:
                {
                    return(LinkRate.Rate_1_5GBPS);
                }
                case 0x09:
                {
                    return(LinkRate.Rate_3_0GBPS);
                }
                default:
                {
                    return(LinkRate.Unknown);
                }
            }
        }
        /// <summary>
        /// Convert a LinkRate to a parameter string
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public string LinkRateToParameterString(LinkRate rate)
        {
            // This is the reverse of MatchStringToLinkRate. The two known rates give "8" and "9",
            // and Unknown or any other value gives "0", so a rate read from the device comes back
            // out unchanged.
            switch (rate)
            {
                case LinkRate.Rate_1_5GBPS:
                {
                    return("8");
                }
                case LinkRate.Rate_3_0GBPS:
                {
                    return("9");
                }
                default:
                {
                    return("0");
                }
            }
        }
        /// <summary>
        /// Convert a MatchCollection string to a AttachedDeviceType
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public AttachedDeviceType MatchStringToAttachedDeviceType(string match)
        {
            // The text is parsed as hex. Codes 1, 2 and 3 map to the end, edge-expander and
            // fanout-expander types, and every other code, including 0, maps to NoDeviceAttached.
            int adt = Convert.ToInt32(match,16);
            switch (adt)
            {
                case 0x01:
                {
                    return(AttachedDeviceType.EndDevice);
                }
                case 0x02:
                {
                    return(AttachedDeviceType.EdgeExpanderDevice);
                }
                case 0x03:
                {
                    return(AttachedDeviceType.FanoutExpanderDevice);
                }
                default:
                {
                    return(AttachedDeviceType.NoDeviceAttached);
                }
            }
        }
        /// <summary>
        /// Convert a MatchCollection string to a RoutingAttribute
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public RoutingAttribute MatchStringToRoutingAttribute(string match)
        {
            // Unlike the other parsers, this one reads the text as decimal, not hex. For example,
            // "1" gives Subtractive and "2" gives Table, and anything else gives Direct.
            // Non-numeric text makes Convert throw.
            int ra = Convert.ToInt32(match);
            switch (ra)
            {
                case 0x01:
                {
                    return(RoutingAttribute.Subtractive);
                }
                case 0x02:
                {
                    return(RoutingAttribute.Table);
                }
                default:
                {
                    return(RoutingAttribute.Direct);
                }
            }
        }
        /// <summary>
        /// Build an array of request parameters for sending to a device
        /// </summary>
        /// <returns></returns>
        public string[] BuildRequestParameters()
        {
            // Packs Zones bits 0 to 8 back into a mask, the reverse of the unpacking in
            // UpdateFromMatchCollection. For example, bits 0 and 3 set give 0x9, which is sent as
            // "00000009".
            UInt32 zones = 0;
            for (int i=0;i<9;i++)
            {
                UInt32 mask = ((UInt32)1) << i;
                zones |= (Zones[i] ? mask : 0);
            }
            // The layout is fixed. Slot 0 is the command, then identifier, enable, minimum and
            // maximum programmed rates, timeout, zone mask, routing attribute, Configuration 1
            // register text, reset flag, Rx invert and Tx invert.
            string[] p = new string[12];
            p[0] = "GUI 4";
            // Two hex digits. For example, PHY 10 is sent as "0A".
            p[1] = PhyIdentifier.ToString("X2");
            p[2] = PhyEnabled ? "1" : "0";
            p[3] = LinkRateToParameterString(ProgrammedMinimumPhysicalLinkRate);
            p[4] = LinkRateToParameterString(ProgrammedMaximumPhysicalLinkRate);
            // "X1" sets a minimum of one hex digit, not a maximum. For example, 5 gives "5" and 20
            // gives "14".
            p[5] = PartialPathwayTimeout.ToString("X1");
            p[6] = zones.ToString("X8");
            // Sends the enum's underlying integer in decimal. This matches
            // MatchStringToRoutingAttribute, which also parses decimal.
            p[7] = ((int)RoutingAttribute).ToString();
            p[8] = Configuration1RegisterData.Configuration1RegisterValueString;
            p[9] = ResetAllErrorCounters ? "1" : "0";
            p[10] = PhyRxInvert ? "1" : "0";
            p[11] = PhyTxInvert ? "1" : "0";
            // The flag has already been copied into p[9], so clearing it here makes the next
            // request send "0" unless the flag is set again. For example, set true, then build
            // twice: the first build gives "1", the second "0".
            ResetAllErrorCounters = false;
            return(p);
        }
        /// <summary>
        /// Edit the PhyEnabled value
        /// </summary>
        /// <returns></returns>
        public bool EditIsEnabled()
        {
            // Every Edit... method follows this pattern. It seeds a modal dialog with the current
            // value and copies the result back only when the user presses OK. It returns true only
            // in that case, and the dialog is disposed on exit.
            bool updated = false;
            using (frmEnabled f = new frmEnabled())
            {
                // The title uses the display form of the identifier. For example, PHY 3 gives "PHY
                // 3: Enable", and an unselected PHY gives "PHY Not Selected: Enable".
                f.Text = "PHY " + PhyIdentifierString + ": Enable";
                f.IsEnabled = PhyEnabled;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    PhyEnabled = f.IsEnabled;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the PhyRxInvert value
        /// </summary>
        /// <returns></returns>
        public bool EditIsRxInvert()
        {
            // Same flow as EditIsEnabled, applied to the receive-invert flag that is sent in slot
            // 10 of the request.
            bool updated = false;
            using (frmRxInvert f = new frmRxInvert())
            {
                f.Text = "PHY " + PhyIdentifierString + ": RxInvert";
                f.IsRxInvert = PhyRxInvert;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    PhyRxInvert = f.IsRxInvert;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the PhyTxInvert value
        /// </summary>
        /// <returns></returns>
        public bool EditIsTxInvert()
        {
            // Same flow, applied to the transmit-invert flag that is sent in slot 11 of the
            // request.
            bool updated = false;
            using (frmTxInvert f = new frmTxInvert())
            {
                f.Text = "PHY " + PhyIdentifierString + ": TxInvert";
                f.IsTxInvert = PhyTxInvert;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    PhyTxInvert = f.IsTxInvert;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the Programmed Minimum Physical Link Rate
        /// </summary>
        /// <returns></returns>
        public bool EditProgrammedMinimumPhysicalLinkRate()
        {
            bool updated = false;
            // Minimum and maximum programmed rates use the same frmLinkRate dialog, told apart
            // only by the title. Each is edited separately from the other.
            using (frmLinkRate f = new frmLinkRate())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Minimum Physical Link Rate";
                f.LinkRate = ProgrammedMinimumPhysicalLinkRate;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ProgrammedMinimumPhysicalLinkRate = f.LinkRate;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the Programmed Maximum Physical Link Rate
        /// </summary>
        /// <returns></returns>
        public bool EditProgrammedMaximumPhysicalLinkRate()
        {
            bool updated = false;
            // Same dialog as the minimum editor. The result goes into
            // ProgrammedMaximumPhysicalLinkRate, which is sent in slot 4 of the request.
            using (frmLinkRate f = new frmLinkRate())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Maximum Physical Link Rate";
                f.LinkRate = ProgrammedMaximumPhysicalLinkRate;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ProgrammedMaximumPhysicalLinkRate = f.LinkRate;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the Partial Pathway Timeout Value
        /// </summary>
        /// <returns></returns>
        public bool EditPartialPathwayTimeout()
        {
            bool updated = false;
            // The returned timeout is stored as given. BuildRequestParameters later sends it as
            // hex with at least one digit.
            using (frmTimeout f = new frmTimeout())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Partial Pathway Timeout";
                f.Timeout = PartialPathwayTimeout;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    PartialPathwayTimeout = f.Timeout;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the Zones value
        /// </summary>
        /// <returns></returns>
        public bool Edit7154Zones()
        {
            // The dialog receives the current Zones object and, on OK, Zones is set to whatever
            // array the dialog returns. Only bits 0 to 8 of that array reach the request.
            bool updated = false;
            using (frmZones f = new frmZones())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Zone Numbers";
                f.Zones = Zones;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    Zones = f.Zones;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the Zones value for 7150s
        /// </summary>
        /// <returns></returns>
        public bool Edit7150Zones()
        {
            // Same flow as Edit7154Zones but with the frm7150Zones dialog. The stored result is
            // read the same way by ZonesString and BuildRequestParameters.
            bool updated = false;
            using (frm7150Zones f = new frm7150Zones())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Zone Numbers";
                f.Zones = Zones;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    Zones = f.Zones;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the routing attribute
        /// </summary>
        /// <returns></returns>
        public bool EditRoutingAttribute()
        {
            // On OK, the chosen attribute replaces the stored one, and the request later sends it
            // as its numeric enum value.
            bool updated = false;
            using (frmRoutingAttrib f = new frmRoutingAttrib())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Routing Attribute";
                f.RoutingAttribute = RoutingAttribute;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    RoutingAttribute = f.RoutingAttribute;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the signal levels for the 7150s
        /// </summary>
        /// <returns></returns>
        public bool Edit7150SignalLevels()
        {
            bool updated = false;
            // Edits the raw Configuration 1 register value through the frm7150SignalLevel dialog.
            // On OK, the value is written into the existing register object, and the request sends
            // it in slot 8.
            using (frm7150SignalLevel f = new frm7150SignalLevel())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Signal Levels";
                f.Configuration1Register = Configuration1RegisterData.Configuration1RegisterValue;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    Configuration1RegisterData.Configuration1RegisterValue = f.Configuration1Register;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Edit the signal levels for the 7154
        /// </summary>
        /// <returns></returns>
        public bool Edit7154SignalLevels()
        {
            bool updated = false;
            // Same register flow as Edit7150SignalLevels, using the frm7154SignalLevel dialog
            // instead.
            using (frm7154SignalLevel f = new frm7154SignalLevel())
            {
                f.Text = "PHY " + PhyIdentifierString + ": Signal Levels";
                f.Configuration1Register = Configuration1RegisterData.Configuration1RegisterValue;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    Configuration1RegisterData.Configuration1RegisterValue = f.Configuration1Register;
                    updated = true;
                }
            }
            return(updated);
        }
        /// <summary>
        /// Copies every field from the given instance through the public setters. The source must
        /// not be null, since its members are read directly.
        /// </summary>
        public void Copy(PhyData phyData)
        {
            PhyIdentifier = phyData.PhyIdentifier;
            PhyEnabled = phyData.PhyEnabled;
            AttachedDeviceType = phyData.AttachedDeviceType;
            NegotiatedPhysicalLinkRate = phyData.NegotiatedPhysicalLinkRate;
            AttachedSasAddressHi = phyData.AttachedSasAddressHi;
            AttachedSasAddressLo = phyData.AttachedSasAddressLo;
            ProgrammedMinimumPhysicalLinkRate = phyData.ProgrammedMinimumPhysicalLinkRate;
            ProgrammedMaximumPhysicalLinkRate = phyData.ProgrammedMaximumPhysicalLinkRate;
            HardwareMinimumPhysicalLinkRate = phyData.HardwareMinimumPhysicalLinkRate;
            HardwareMaximumPhysicalLinkRate = phyData.HardwareMaximumPhysicalLinkRate;
            VirtualPhy = phyData.VirtualPhy;
            PartialPathwayTimeout = phyData.PartialPathwayTimeout;
            // This assigns the same BitArray object, so after Copy both instances share one zone
            // set, and changing a bit through either one is seen by both.
            Zones = phyData.Zones;
            AttachedSata = phyData.AttachedSata;
            SspInitiatorPort = phyData.SspInitiatorPort;
            SspTargetPort = phyData.SspTargetPort;
            StpInitiatorPort = phyData.StpInitiatorPort;
            StpTargetPort = phyData.StpTargetPort;
            SmpInitiatorPort = phyData.SmpInitiatorPort;
            SmpTargetPort = phyData.SmpTargetPort;
            RoutingAttribute = phyData.RoutingAttribute;
            // Only the register value is copied, into this instance's own register object, so the
            // two instances keep separate register objects.
            Configuration1RegisterData.Configuration1RegisterValue = phyData.Configuration1RegisterData.Configuration1RegisterValue;
            InvalidDwordCount = phyData.InvalidDwordCount;
            DisparityErrorCount = phyData.DisparityErrorCount;
            LossOfDwordSyncCount = phyData.LossOfDwordSyncCount;
            PhyResetProblemCount = phyData.PhyResetProblemCount;
            PhyRxInvert = phyData.PhyRxInvert;
            PhyTxInvert = phyData.PhyTxInvert;
        }
	}
}
