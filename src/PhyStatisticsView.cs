/*
 * Shows four PHY error counters as rows of a status list, each row with a label and a value
 * column. The constructors create the rows once. Setting a counter property stores the number and
 * rewrites that row's value text. UpdateFromMatchCollection sets all four counters at once from
 * hex text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SASProducts
{
	public class PhyStatisticsView	: BaseStatusView
	{
		#region Private Constants

		/// <summary>
		/// Row positions of the counters, in the same order InitializeItems adds the rows.
		/// </summary>
		private const int ndxInvalidDwordCount		  = 0;
		private const int ndxDisparityErrorCount		  = 1;
		private const int ndxLossOfDwordSyncCount		  = 2;
		private const int ndxPhyResetProblemCount		  = 3;

		private const int MAX_INDEX				  =     3;

		#endregion

		#region ListViewItems
		private System.Windows.Forms.ListViewItem itemInvalidDwordCount		   ;
		private System.Windows.Forms.ListViewItem itemDisparityErrorCount		   ;
		private System.Windows.Forms.ListViewItem itemLossOfDwordSyncCount	   ;
		private System.Windows.Forms.ListViewItem itemPhyResetProblemCount	   ;
		#endregion

		#region private data members
		private uint			  _InvalidDwordCount;
		private uint			  _DisparityErrorCount;
		private uint			  _LossOfDwordSyncCount;
		private uint			  _PhyResetProblemCount;
		#endregion


		#region PhyStatisticsView
		public PhyStatisticsView()
		{
			InitializeItems();
		}

		public PhyStatisticsView(Control parent) : base (parent)
		{
			InitializeItems();
		}
		#endregion

		#region InitializeItems
		/// <summary>
		/// Each row gets one empty subitem so that SubItems[1] exists for the property setters to
		/// write into. Only the first row gets image index 1.
		/// </summary>
		private void InitializeItems()
		{
			itemInvalidDwordCount		= Items.Add(	"Invalid Dword Count");
			itemInvalidDwordCount.SubItems.Add(				"");
			itemInvalidDwordCount.ImageIndex	= 1;

			itemDisparityErrorCount		= Items.Add(	"Disparity Error Count");
			itemDisparityErrorCount.SubItems.Add(				"");

			itemLossOfDwordSyncCount	= Items.Add(	"Loss of Dword Sync Count");
			itemLossOfDwordSyncCount.SubItems.Add(				"");

			itemPhyResetProblemCount	= Items.Add(	"Phy Reset Problem Count");
			itemPhyResetProblemCount.SubItems.Add(				"");
		}

		#endregion

		#region public properties

		public uint InvalidDwordCount
		{
			get
			{
				return _InvalidDwordCount;
			}

			set
			{
				_InvalidDwordCount = value;
				// Shown as eight uppercase hex digits, so 26 becomes "0000001A".
				itemInvalidDwordCount.SubItems[1].Text = _InvalidDwordCount.ToString("X8");
			}
		}

		public uint DisparityErrorCount
		{
			get
			{
				return _DisparityErrorCount;
			}

			set
			{
				_DisparityErrorCount = value;
				itemDisparityErrorCount.SubItems[1].Text = _DisparityErrorCount.ToString("X8");
			}
		}

		public uint LossOfDwordSyncCount
		{
			get
			{
				return _LossOfDwordSyncCount;
			}

			set
			{
				_LossOfDwordSyncCount = value;
				itemLossOfDwordSyncCount.SubItems[1].Text = _LossOfDwordSyncCount.ToString("X8");
			}
		}

		public uint PhyResetProblemCount
		{
			get
			{
				return _PhyResetProblemCount;
			}

			set
			{
				_PhyResetProblemCount = value;
				itemPhyResetProblemCount.SubItems[1].Text = _PhyResetProblemCount.ToString("X8");
			}
		}


		#endregion

		#region Public Member Functions
		/// <summary>
		/// Uses matches 1 through 4 and skips match 0. Each value is parsed as base 16, so "1A"
		/// sets 26 and shows "0000001A". The call throws on fewer than five matches, non-hex text
		/// or a value wider than 32 bits. Counters set before the failure keep their new values.
		/// </summary>
		public void UpdateFromMatchCollection(MatchCollection mc)
		{
			InvalidDwordCount						= Convert.ToUInt32(mc[1].Value,16);
			DisparityErrorCount						= Convert.ToUInt32(mc[2].Value,16);
			LossOfDwordSyncCount					= Convert.ToUInt32(mc[3].Value,16);
			PhyResetProblemCount					= Convert.ToUInt32(mc[4].Value,16);
		}
		#endregion
	}
}
