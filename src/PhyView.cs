/*
 * Shows the settings and state of one expander PHY as rows of a status list, each with a label and
 * a value column, and passes edits on to a PhyData object. InitializeItems builds a fixed set of
 * common rows, then a block of rows for the ExpanderFamily given. The ndx constants are the row
 * positions this produces. Callers fill PhyData through the PhyData property, then call
 * RefreshDisplay to copy its strings into the rows. Rows with image index 1 are editable:
 * IsItemEditable tests that marker, and EditItem maps the same positions to PhyData edit methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SASProducts
{
	#region PhyView class
	public class PhyView : BaseStatusView
	{
		#region Private Constants

		/// <summary>
		/// Positions 0 to 21 are shared by both families and must match the order in which
		/// InitializeItems adds rows. EditItem switches on these values, so moving a row without
		/// renumbering sends edits to the wrong PhyData method.
		/// </summary>
		private const int ndxPhyIdentifier					=  0;
		private const int ndxPhyEnabled						=  1;
		private const int ndxAttachedDeviceType				=  2;
		private const int ndxNegotiatedPhysicalLinkRate		=  3;
		private const int ndxAttachedSasAddress				=  4;
		private const int ndxProgrammedMinimumPhysicalLinkRate	=  5;
		private const int ndxProgrammedMaximumPhysicalLinkRate	=  6;
		private const int ndxHardwareMinimumPhysicalLinkRate	=  7;
		private const int ndxHardwareMaximumPhysicalLinkRate	=  8;
		private const int ndxVirtualPhy						=  9;
		private const int ndxPartialPathwayTimeout				= 10;
		private const int ndxZones							= 11;
		private const int ndxAttachedSata						= 12;
		private const int ndxSspInitiatorPort					= 13;
		private const int ndxSspTargetPort					= 14;
		private const int ndxStpInitiatorPort					= 15;
		private const int ndxStpTargetPort					= 16;
		private const int ndxSmpInitiatorPort					= 17;
		private const int ndxSmpTargetPort					= 18;
		private const int ndxRoutingAttribute					= 19;

		/// <summary>
		/// Both families put the Rx and Tx invert rows right after the routing row.
		/// </summary>
		private const int ndxPhyRxInvert							= 20;
		private const int ndxPhyTxInvert							= 21;
		/// <summary>
		/// Positions 22 to 29 hold the 7150 signal rows. The 7154 constants below reuse the same
		/// numbers, and EditItem picks which set applies from _expanderFamily.
		/// </summary>
		private const int ndx7150OobDetectThreshold				= 22;
		private const int ndx7150Equalization						= 23;
		private const int ndx7150SataTxDriveLevel					= 24;
		private const int ndx7150SataDeEmphasisEnabled				= 25;
		private const int ndx7150SasTxDriveLevel					= 26;
		private const int ndx7150SasDeEmphasisEnabled				= 27;
		private const int ndx7150SataPreEmphasisSelect			= 28;
		private const int ndx7150SasPreEmphasisSelect				= 29;

		/// <summary>
		/// The error counter rows exist only in the 7150 layout, after its eight signal rows.
		/// EditItem has no case for them.
		/// </summary>
		private const int ndxInvalidDwordCount = 30;
		private const int ndxDisparityErrorCount = 31;
		private const int ndxLossOfDwordSyncCount = 32;
		private const int ndxPhyResetProblemCount = 33;

		/// <summary>
		/// These overlap the 7150 values above because both layouts place eight signal rows at 22
		/// to 29.
		/// </summary>
		private const int ndx7154OobDetectThreshold			= 22;
		private const int ndx7154Equalization					= 23;
		private const int ndx7154SataTxDriveLevel1			= 24;
		private const int ndx7154SataTxDriveLevel2			= 25;
		private const int ndx7154SasTxDriveLevel1				= 26;
		private const int ndx7154SasTxDriveLevel2				= 27;
		private const int ndx7154SataDeEmphasisSelect			= 28;
		private const int ndx7154SasDeEmphasisSelect			= 29;

		#endregion

		#region ListViewItems
		/// <summary>
		/// Each field holds the row whose SubItems[1] RefreshDisplay writes. Fields for the family
		/// layout that was not built are never touched by RefreshDisplay.
		/// </summary>
		private System.Windows.Forms.ListViewItem itemPhyIdentifier					;
		private System.Windows.Forms.ListViewItem itemPhyEnabled						;
		private System.Windows.Forms.ListViewItem itemAttachedDeviceType				;
		private System.Windows.Forms.ListViewItem itemNegotiatedPhysicalLinkRate		;
		private System.Windows.Forms.ListViewItem itemAttachedSasAddress				;
		private System.Windows.Forms.ListViewItem itemProgrammedMinimumPhysicalLinkRate	;
		private System.Windows.Forms.ListViewItem itemProgrammedMaximumPhysicalLinkRate	;
		private System.Windows.Forms.ListViewItem itemHardwareMinimumPhysicalLinkRate	;
		private System.Windows.Forms.ListViewItem itemHardwareMaximumPhysicalLinkRate	;
		private System.Windows.Forms.ListViewItem itemVirtualPhy						;
		private System.Windows.Forms.ListViewItem itemPartialPathwayTimeout			;
		private System.Windows.Forms.ListViewItem itemZones							;
		private System.Windows.Forms.ListViewItem itemAttachedSata						;
		private System.Windows.Forms.ListViewItem itemSspInitiatorPort					;
		private System.Windows.Forms.ListViewItem itemSspTargetPort					;
		private System.Windows.Forms.ListViewItem itemStpInitiatorPort					;
		private System.Windows.Forms.ListViewItem itemStpTargetPort					;
		private System.Windows.Forms.ListViewItem itemSmpInitiatorPort					;
		private System.Windows.Forms.ListViewItem itemSmpTargetPort					;
		private System.Windows.Forms.ListViewItem itemRoutingAttribute					;
		/// <summary>
		/// These four are assigned only when the layout is built for Family7150.
		/// </summary>
		private System.Windows.Forms.ListViewItem itemInvalidDwordCount				;
		private System.Windows.Forms.ListViewItem itemDisparityErrorCount				;
		private System.Windows.Forms.ListViewItem itemLossOfDwordSyncCount				;
		private System.Windows.Forms.ListViewItem itemPhyResetProblemCount				;
		private System.Windows.Forms.ListViewItem itemPhyRxInvert						;
		private System.Windows.Forms.ListViewItem itemPhyTxInvert					;

		private System.Windows.Forms.ListViewItem item7150OobDetectThreshold			;
		private System.Windows.Forms.ListViewItem item7150EqualizationLevel			;
		private System.Windows.Forms.ListViewItem item7150SataTxDriveLevel				;
		private System.Windows.Forms.ListViewItem item7150SataDeEmphasisEnabled		;
		private System.Windows.Forms.ListViewItem item7150SasTxDriveLevel				;
		private System.Windows.Forms.ListViewItem item7150SasDeEmphasisEnabled			;
		private System.Windows.Forms.ListViewItem item7150SataPreEmphasisSelect		;
		private System.Windows.Forms.ListViewItem item7150SasPreEmphasisSelect			;

		private System.Windows.Forms.ListViewItem item7154OobDetectThreshold			;
		private System.Windows.Forms.ListViewItem item7154EqualizationLevel			;
		private System.Windows.Forms.ListViewItem item7154SataTxDriveLevel1			;
		private System.Windows.Forms.ListViewItem item7154SataTxDriveLevel2			;
		private System.Windows.Forms.ListViewItem item7154SasTxDriveLevel1				;
		private System.Windows.Forms.ListViewItem item7154SasTxDriveLevel2				;
		private System.Windows.Forms.ListViewItem item7154SataDeEmphasisSelect			;
		private System.Windows.Forms.ListViewItem item7154SasDeEmphasisSelect			;


		#endregion

		/// <summary>
		/// The PHY model behind the rows. Each constructor creates it, and it is exposed read-only,
		/// so the view keeps working on that one object.
		/// </summary>
		private PhyData				_phyData = null;
		/// <summary>
		/// Replaced by InitializeItems. Selects both the row layout and the edit mapping.
		/// </summary>
		private ExpanderFamily		_expanderFamily = ExpanderFamily.Family7150;

		#region PhyView constructor
		/// <summary>
		/// Builds an empty PhyData, then the rows. This constructor relies on the base class's
		/// parameterless constructor.
		/// </summary>
		public PhyView(ExpanderFamily expanderFamily)
		{
			_phyData = new PhyData();
			InitializeItems(expanderFamily);
		}

		/// <summary>
		/// Does the same work as the other constructor but hands parent to BaseStatusView.
		/// </summary>
		public PhyView(Control parent, ExpanderFamily expanderFamily) : base (parent)
		{
			_phyData						= new PhyData();
			InitializeItems(expanderFamily);
		}
		#endregion

		#region InitializeItems
		/// <summary>
		/// Public so the view can be rebuilt for another family. It must run before RefreshDisplay,
		/// which reads the row fields assigned here. Any family other than Family7150 gets the 7154
		/// layout.
		/// </summary>
		public void InitializeItems(ExpanderFamily expanderFamily)
		{
			_expanderFamily = expanderFamily;

			// Without this, a second call would append another set of rows and the ndx positions
			// would no longer match.
			Items.Clear();
			itemPhyIdentifier						= Items.Add("PHY Identifier");
			// Stays as a placeholder until RefreshDisplay writes the phy identifier string.
			itemPhyIdentifier.SubItems.Add("Not Selected");

			itemPhyEnabled							= Items.Add("Enabled");
			itemPhyEnabled.SubItems.Add("");
			// Image index 1 marks a row as editable. Rows 1, 5, 6, 10, 11 and 19 to 29 carry it,
			// which is exactly the set of positions EditItem handles.
			itemPhyEnabled.ImageIndex				= 1;

			itemAttachedDeviceType					= Items.Add("Attached Device Type");
			itemAttachedDeviceType.SubItems.Add("");

			itemNegotiatedPhysicalLinkRate			= Items.Add("Negotiated Physical Link Rate");
			itemNegotiatedPhysicalLinkRate.SubItems.Add("");

			itemAttachedSasAddress					= Items.Add("Attached SAS Address");
			itemAttachedSasAddress.SubItems.Add("");

			itemProgrammedMinimumPhysicalLinkRate	= Items.Add("Programmed Minimum Physical Link Rate");
			itemProgrammedMinimumPhysicalLinkRate.SubItems.Add("");
			itemProgrammedMinimumPhysicalLinkRate.ImageIndex	= 1;

			itemProgrammedMaximumPhysicalLinkRate	= Items.Add("Programmed Maximum Physical Link Rate");
			itemProgrammedMaximumPhysicalLinkRate.SubItems.Add("");
			itemProgrammedMaximumPhysicalLinkRate.ImageIndex	= 1;

			itemHardwareMinimumPhysicalLinkRate		= Items.Add("Hardware Minimum Physical LinkRate");
			itemHardwareMinimumPhysicalLinkRate.SubItems.Add("");

			itemHardwareMaximumPhysicalLinkRate		= Items.Add("Hardware Maximum Physical Link Rate");
			itemHardwareMaximumPhysicalLinkRate.SubItems.Add("");

			itemVirtualPhy							= Items.Add("Virtual PHY");
			itemVirtualPhy.SubItems.Add("");

			itemPartialPathwayTimeout				= Items.Add("Partial Pathway Timeout (µSec)");
			itemPartialPathwayTimeout.SubItems.Add("");
			itemPartialPathwayTimeout.ImageIndex	= 1;

			itemZones								= Items.Add("Zone Numbers");
			itemZones.SubItems.Add("");
			itemZones.ImageIndex					= 1;

			itemAttachedSata						= Items.Add("Attached SATA");
			itemAttachedSata.SubItems.Add("");

			itemSspInitiatorPort					= Items.Add("SSP Initiator Port");
			itemSspInitiatorPort.SubItems.Add("");

			itemSspTargetPort						= Items.Add("SSP Target Port");
			itemSspTargetPort.SubItems.Add("");

			itemStpInitiatorPort					= Items.Add("STP Initiator Port");
			itemStpInitiatorPort.SubItems.Add("");

			itemStpTargetPort						= Items.Add("STP Target Port");
			itemStpTargetPort.SubItems.Add("");

			itemSmpInitiatorPort					= Items.Add("SMP Initiator Port");
			itemSmpInitiatorPort.SubItems.Add("");

			itemSmpTargetPort						= Items.Add("SMP Target Port");
			itemSmpTargetPort.SubItems.Add("");

			itemRoutingAttribute					= Items.Add("Routing Attribute");
			itemRoutingAttribute.SubItems.Add("");
			itemRoutingAttribute.ImageIndex			= 1;
			// Brown text goes on the routing row, the two invert rows and every family signal row.
			itemRoutingAttribute.ForeColor			= Color.Brown;

			itemPhyRxInvert							= Items.Add("Rx Invert");
			itemPhyRxInvert.SubItems.Add("");
			itemPhyRxInvert.ImageIndex				= 1;
			itemPhyRxInvert.ForeColor				= Color.Brown;

			itemPhyTxInvert							= Items.Add("Tx Invert");
			itemPhyTxInvert.SubItems.Add("");
			itemPhyTxInvert.ImageIndex				= 1;
			itemPhyTxInvert.ForeColor				= Color.Brown;

			// The family rows take positions 22 and up, so this block must stay after the common
			// rows.
			if((expanderFamily == ExpanderFamily.Family7150))
			{
				item7150OobDetectThreshold			= Items.Add("OOB Detect Threshold");
				item7150OobDetectThreshold.SubItems.Add("");
				item7150OobDetectThreshold.ImageIndex		= 1;
				item7150OobDetectThreshold.ForeColor		= Color.Brown;

				item7150EqualizationLevel				= Items.Add("Equalization Level");
				item7150EqualizationLevel.SubItems.Add("");
				item7150EqualizationLevel.ImageIndex	= 1;
				item7150EqualizationLevel.ForeColor		= Color.Brown;

				item7150SataTxDriveLevel				= Items.Add("SATA Tx Drive Level");
				item7150SataTxDriveLevel.SubItems.Add("");
				item7150SataTxDriveLevel.ImageIndex		= 1;
				item7150SataTxDriveLevel.ForeColor		= Color.Brown;

				item7150SataDeEmphasisEnabled			= Items.Add("SATA De-Emphasis Enabled");
				item7150SataDeEmphasisEnabled.SubItems.Add("");
				item7150SataDeEmphasisEnabled.ImageIndex	= 1;
				item7150SataDeEmphasisEnabled.ForeColor	= Color.Brown;

				item7150SasTxDriveLevel					= Items.Add("SAS Tx Drive Level");
				item7150SasTxDriveLevel.SubItems.Add("");
				item7150SasTxDriveLevel.ImageIndex		= 1;
				item7150SasTxDriveLevel.ForeColor		= Color.Brown;
			
				item7150SasDeEmphasisEnabled			= Items.Add("SAS De-Emphasis Enabled");
				item7150SasDeEmphasisEnabled.SubItems.Add("");
				item7150SasDeEmphasisEnabled.ImageIndex	= 1;
				item7150SasDeEmphasisEnabled.ForeColor	= Color.Brown;

				item7150SataPreEmphasisSelect			= Items.Add("SATA Pre-Emphasis Select");
				item7150SataPreEmphasisSelect.SubItems.Add("");
				item7150SataPreEmphasisSelect.ImageIndex	= 1;
				item7150SataPreEmphasisSelect.ForeColor	= Color.Brown;
			
				item7150SasPreEmphasisSelect			= Items.Add("SAS Pre-Emphasis Select");
				item7150SasPreEmphasisSelect.SubItems.Add("");
				item7150SasPreEmphasisSelect.ImageIndex	= 1;
				item7150SasPreEmphasisSelect.ForeColor	= Color.Brown;

				//
				// Phy Error Count
				//
				itemInvalidDwordCount				= Items.Add("Invalid Dword Count");
				itemInvalidDwordCount.SubItems.Add("");

				itemDisparityErrorCount				= Items.Add("Disparity Error Count");
				itemDisparityErrorCount.SubItems.Add("");

				itemLossOfDwordSyncCount			= Items.Add("Loss of Dword Sync Count");
				itemLossOfDwordSyncCount.SubItems.Add("");

				itemPhyResetProblemCount			= Items.Add("PHY Reset Problem Count");
				itemPhyResetProblemCount.SubItems.Add("");
			}
			else
			{
				// The 7154 family splits each drive level into an operational row and an OOB row.
				// That still gives eight signal rows, as in 7150, but no error counter rows, so
				// the list ends at position 29.
				item7154OobDetectThreshold			= Items.Add("OOB Detect Threshold");
				item7154OobDetectThreshold.SubItems.Add("");
				item7154OobDetectThreshold.ImageIndex	= 1;
				item7154OobDetectThreshold.ForeColor	= Color.Brown;

				item7154EqualizationLevel			= Items.Add("Equalization Level");
				item7154EqualizationLevel.SubItems.Add("");
				item7154EqualizationLevel.ImageIndex	= 1;
				item7154EqualizationLevel.ForeColor	= Color.Brown;

				item7154SataTxDriveLevel1			= Items.Add("SATA Tx Operational Drive Level");
				item7154SataTxDriveLevel1.SubItems.Add("");
				item7154SataTxDriveLevel1.ImageIndex	= 1;
				item7154SataTxDriveLevel1.ForeColor	= Color.Brown;

				item7154SataTxDriveLevel2			= Items.Add("SATA OOB Drive Level");
				item7154SataTxDriveLevel2.SubItems.Add("");
				item7154SataTxDriveLevel2.ImageIndex	= 1;
				item7154SataTxDriveLevel2.ForeColor	= Color.Brown;

				item7154SasTxDriveLevel1			= Items.Add("SAS Tx Operational Drive Level");
				item7154SasTxDriveLevel1.SubItems.Add("");
				item7154SasTxDriveLevel1.ImageIndex	= 1;
				item7154SasTxDriveLevel1.ForeColor	= Color.Brown;
			
				item7154SasTxDriveLevel2			= Items.Add("SAS OOB Drive Level");
				item7154SasTxDriveLevel2.SubItems.Add("");
				item7154SasTxDriveLevel2.ImageIndex	= 1;
				item7154SasTxDriveLevel2.ForeColor	= Color.Brown;

				item7154SataDeEmphasisSelect		= Items.Add("SATA De-Emphasis Select");
				item7154SataDeEmphasisSelect.SubItems.Add("");
				item7154SataDeEmphasisSelect.ImageIndex	= 1;
				item7154SataDeEmphasisSelect.ForeColor	= Color.Brown;
			
				item7154SasDeEmphasisSelect			= Items.Add("SAS De-Emphasis Select");
				item7154SasDeEmphasisSelect.SubItems.Add("");
				item7154SasDeEmphasisSelect.ImageIndex	= 1;
				item7154SasDeEmphasisSelect.ForeColor	= Color.Brown;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Lets callers load data into the model before calling RefreshDisplay. There is no setter,
		/// so the instance created in the constructor is always the one shown.
		/// </summary>
		public PhyData PhyData
		{
			get
			{
				return _phyData;
			}
		}
		#endregion

		#region Public Member Functions
		/// <summary>
		/// Reads editability from the row's image index rather than from the ndx constants. An
		/// index outside the rows returns false, and otherwise the answer follows what
		/// InitializeItems set.
		/// </summary>
		public bool IsItemEditable(int index)
		{
			if ((index >= 0) && (index < Items.Count))
				return (Items[index].ImageIndex == 1);
			else
				return false;
		}

		/// <summary>
		/// Maps a row position to the PhyData edit method for that field and returns that method's
		/// result. Positions with no editor, such as the 7150 error counter rows, return false.
		/// Both branches handle the common rows the same way; only the zones editor and the
		/// signal-level editor differ by family.
		/// </summary>
		public bool EditItem(int index)
		{
			if(_expanderFamily == ExpanderFamily.Family7150)
			{
				switch(index)
				{
					case ndxPhyEnabled:
						return PhyData.EditIsEnabled();

					case ndxProgrammedMinimumPhysicalLinkRate:
						return PhyData.EditProgrammedMinimumPhysicalLinkRate();

					case ndxProgrammedMaximumPhysicalLinkRate:
						return PhyData.EditProgrammedMaximumPhysicalLinkRate();

					case ndxPartialPathwayTimeout:
						return PhyData.EditPartialPathwayTimeout();

					case ndxZones:
						return PhyData.Edit7150Zones();

					case ndxRoutingAttribute:
						return PhyData.EditRoutingAttribute();

					// All eight signal rows open one shared editor for the whole set of signal
					// levels, not one editor per field.
					case ndx7150OobDetectThreshold:
					case ndx7150Equalization:
					case ndx7150SataTxDriveLevel:
					case ndx7150SataDeEmphasisEnabled:
					case ndx7150SasTxDriveLevel:
					case ndx7150SasDeEmphasisEnabled:
					case ndx7150SataPreEmphasisSelect:
					case ndx7150SasPreEmphasisSelect:
						return PhyData.Edit7150SignalLevels();

					case ndxPhyRxInvert:
						return PhyData.EditIsRxInvert();

					case ndxPhyTxInvert:
						return PhyData.EditIsTxInvert();

					default:
						return false;
				}
			}
			else
			{
				// These cases use the 7154 constants. Their values equal the 7150 ones but mean
				// different rows, so position 24 here is the SATA operational drive level.
				switch(index)
				{
					case ndxPhyEnabled:
						return PhyData.EditIsEnabled();

					case ndxProgrammedMinimumPhysicalLinkRate:
						return PhyData.EditProgrammedMinimumPhysicalLinkRate();

					case ndxProgrammedMaximumPhysicalLinkRate:
						return PhyData.EditProgrammedMaximumPhysicalLinkRate();

					case ndxPartialPathwayTimeout:
						return PhyData.EditPartialPathwayTimeout();

					case ndxZones:
						return PhyData.Edit7154Zones();

					case ndxRoutingAttribute:
						return PhyData.EditRoutingAttribute();

					case ndx7154OobDetectThreshold:
					case ndx7154Equalization:
					case ndx7154SataTxDriveLevel1:
					case ndx7154SataTxDriveLevel2:
					case ndx7154SasTxDriveLevel1:
					case ndx7154SasTxDriveLevel2:
					case ndx7154SataDeEmphasisSelect:
					case ndx7154SasDeEmphasisSelect:
						return PhyData.Edit7154SignalLevels();

					case ndxPhyRxInvert:
						return PhyData.EditIsRxInvert();

					case ndxPhyTxInvert:
						return PhyData.EditIsTxInvert();

					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Copies PhyData's display strings into the value column of every row, so the rows must
		/// already exist from InitializeItems. Nothing else in this class writes the value column,
		/// so call this again after PhyData changes.
		/// </summary>
		public void RefreshDisplay()
		{
			// Replaces the "Not Selected" placeholder that InitializeItems put on this row.
			itemPhyIdentifier.SubItems[1].Text					= _phyData.PhyIdentifierString;
			itemPhyEnabled.SubItems[1].Text						= _phyData.PhyEnabledString;
			itemAttachedDeviceType.SubItems[1].Text				= _phyData.AttachedDeviceTypeString;
			itemNegotiatedPhysicalLinkRate.SubItems[1].Text		= _phyData.NegotiatedPhysicalLinkRateString;
			itemAttachedSasAddress.SubItems[1].Text				= _phyData.AttachedSasAddressString;
			itemProgrammedMinimumPhysicalLinkRate.SubItems[1].Text	= _phyData.ProgrammedMinimumPhysicalLinkRateString;
			itemProgrammedMaximumPhysicalLinkRate.SubItems[1].Text	= _phyData.ProgrammedMaximumPhysicalLinkRateString;
			itemHardwareMinimumPhysicalLinkRate.SubItems[1].Text	= _phyData.HardwareMinimumPhysicalLinkRateString;
			itemHardwareMaximumPhysicalLinkRate.SubItems[1].Text	= _phyData.HardwareMaximumPhysicalLinkRateString;
			itemVirtualPhy.SubItems[1].Text						= _phyData.VirtualPhyString;
			itemPartialPathwayTimeout.SubItems[1].Text			= _phyData.PartialPathwayTimeoutString;
			itemZones.SubItems[1].Text							= _phyData.ZonesString;
			itemAttachedSata.SubItems[1].Text					= _phyData.AttachedSataString;
			itemSspInitiatorPort.SubItems[1].Text				= _phyData.SspInitiatorPortString;
			itemSspTargetPort.SubItems[1].Text					= _phyData.SspTargetPortString;
			itemStpInitiatorPort.SubItems[1].Text				= _phyData.StpInitiatorPortString;
			itemStpTargetPort.SubItems[1].Text					= _phyData.StpTargetPortString;
			itemSmpInitiatorPort.SubItems[1].Text				= _phyData.SmpInitiatorPortString;
			itemSmpTargetPort.SubItems[1].Text					= _phyData.SmpTargetPortString;
			itemRoutingAttribute.SubItems[1].Text				= _phyData.RoutingAttributeString;
			itemPhyRxInvert.SubItems[1].Text						= _phyData.PhyRxInvertString;
			itemPhyTxInvert.SubItems[1].Text						= _phyData.PhyTxInvertString;

			// Writes only the rows of the layout that was built, which is why the 7154 branch
			// never touches the unassigned error counter fields.
			if (_expanderFamily == ExpanderFamily.Family7150)
			{
				// The signal settings come from the Configuration1RegisterData object inside
				// PhyData, read through its 7150 string forms.
				item7150OobDetectThreshold.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7150OobDetectThresholdString;
				item7150EqualizationLevel.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7150EqualizationLevelString;
				item7150SataTxDriveLevel.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7150SataTxDriveLevelString;
				item7150SataDeEmphasisEnabled.SubItems[1].Text	= _phyData.Configuration1RegisterData.Family7150SataDeEmphasisEnabledString;
				item7150SasTxDriveLevel.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7150SasTxDriveLevelString;
				item7150SasDeEmphasisEnabled.SubItems[1].Text	= _phyData.Configuration1RegisterData.Family7150SasDeEmphasisEnabledString;
				item7150SataPreEmphasisSelect.SubItems[1].Text	= _phyData.Configuration1RegisterData.Family7150SataPreEmphasisSelectString;
				item7150SasPreEmphasisSelect.SubItems[1].Text	= _phyData.Configuration1RegisterData.Family7150SasPreEmphasisSelectString;

				// The error counter strings also come from PhyData, but directly rather than from
				// the register object.
				itemInvalidDwordCount.SubItems[1].Text			= _phyData.InvalidDwordCountString;
				itemDisparityErrorCount.SubItems[1].Text		= _phyData.DisparityErrorCountString;
				itemLossOfDwordSyncCount.SubItems[1].Text		= _phyData.LossOfDwordSyncCountString;
				itemPhyResetProblemCount.SubItems[1].Text		= _phyData.PhyResetProblemCountString;
			}
			else
			{
				// Reads the same register object through its 7154 string forms, with one property
				// per row.
				item7154OobDetectThreshold.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7154OobDetectThresholdString;
				item7154EqualizationLevel.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7154EqualizationLevelString;
				item7154SataTxDriveLevel1.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7154SataTxDriveLevel1String;
				item7154SataTxDriveLevel2.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7154SataTxDriveLevel2String;
				item7154SasTxDriveLevel1.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7154SasTxDriveLevel1String;
				item7154SasTxDriveLevel2.SubItems[1].Text		= _phyData.Configuration1RegisterData.Family7154SasTxDriveLevel2String;
				item7154SataDeEmphasisSelect.SubItems[1].Text	= _phyData.Configuration1RegisterData.Family7154SataDeEmphasisSelectString;
				item7154SasDeEmphasisSelect.SubItems[1].Text	= _phyData.Configuration1RegisterData.Family7154SasDeEmphasisSelectString;
			}
		}
		#endregion
	}
	#endregion
}
