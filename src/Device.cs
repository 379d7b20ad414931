/*
 * Models one node of a topology tree: a device with a SAS address string, link-rate text, a device
 * type and the phy numbers it is reached through, plus a list of child devices. AddDevice adds
 * children and merges repeated addresses into one entry. DeviceCount and GetDevice read the
 * children back by index.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace SASProducts
{
	#region Device class definition
	public class Device
	{

		#region Private Data Members
		private ArrayList									_Devices	= new ArrayList();
		/// <summary>
		/// ParentPhys and _ParentPhyString stay in step only when phys are added through
		/// AddParentPhy.
		/// </summary>
		private ArrayList									_ParentPhys = new ArrayList();
		private StringBuilder				_ParentPhyString = new StringBuilder();
		private string						_SasAddressString = string.Empty;
		private string						_NegotiatedPhysicalLinkRateString = string.Empty;
		private TopologyDeviceType									_DeviceType = TopologyDeviceType.UnknownDevice;
		#endregion

		#region Device Constructor
	    public Device(int parentPhyId, string sasAddressString, string negotiatedPhysicalLinkRateString, TopologyDeviceType deviceType) 
		{
			AddParentPhy(parentPhyId);
			_SasAddressString					= sasAddressString;
			_NegotiatedPhysicalLinkRateString	= negotiatedPhysicalLinkRateString;
			_DeviceType							= deviceType;
		}
		#endregion

		#region AddParentPhy method
		/// <summary>
		/// Adding 4 then 7 gives the list {4, 7} and the text "4,7". A repeated phy is not filtered
		/// out and would read "4,4".
		/// </summary>
		public void AddParentPhy(int phyId)
		{
			_ParentPhys.Add(phyId);
			if(_ParentPhyString.Length > 0)
				_ParentPhyString.Append(",");
			_ParentPhyString.Append(phyId.ToString());
		}
		#endregion

		#region Public Properties
		public string SasAddressString
		{
			get
			{
				return _SasAddressString;
			}

			set
			{
				_SasAddressString = value;
			}
		}

		public string NegotiatedPhysicalLinkRateString
		{
			get
			{
				return _NegotiatedPhysicalLinkRateString;
			}

			set
			{
				_NegotiatedPhysicalLinkRateString = value;
			}
		}

		public ArrayList ParentPhys
		{
			get
			{
				return _ParentPhys;
			}
		}

		public string ParentPhyString
		{
			get
			{
				return _ParentPhyString.ToString();
			}
		}

		public TopologyDeviceType DeviceType
		{
			get
			{
				return _DeviceType;
			}

			set
			{
				_DeviceType = value;
			}
		}


		public int DeviceCount
		{
			get
			{
				return _Devices.Count;
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Matches children by exact, case-sensitive SAS address. On a match only the phy is added,
		/// and the passed rate and type are ignored. A device seen on phys 2 and 3 therefore
		/// appears once, with ParentPhyString "2,3".
		/// </summary>
		public void AddDevice(int phyId, string sasAddressString, string negotiatedPhysicalLinkRateString, TopologyDeviceType deviceType)
		{
			foreach(Device device in _Devices)
			{
				if(device.SasAddressString == sasAddressString)
				{
					device.AddParentPhy(phyId);
					return;
				}
			}

			_Devices.Add(new Device(phyId, sasAddressString, negotiatedPhysicalLinkRateString, deviceType));
		}

		/// <summary>
		/// Returns null instead of throwing when index is negative or not below DeviceCount.
		/// </summary>
		public Device GetDevice(int index)
		{
			if((index >= 0) && (index < _Devices.Count))
				return (Device)_Devices[index];
			else
				return null;
		}

		/// <summary>
		/// Puts this node back to its starting values and drops its children without clearing them.
		/// </summary>
		public void Clear()
		{
			_ParentPhys.Clear();
			_Devices.Clear();
			_SasAddressString = string.Empty;
			_NegotiatedPhysicalLinkRateString = string.Empty;
			_ParentPhyString.Length = 0;
			_DeviceType = TopologyDeviceType.UnknownDevice;
		}
		#endregion
	}
	#endregion
}
