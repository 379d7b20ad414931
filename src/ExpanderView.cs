/*
 * Shows one expander's settings as rows of a two-column property list and lets the user edit the
 * editable rows through dialogs. UpdateFromMatchCollection fills the values from sixteen regex
 * matches. Each property setter stores its value and rewrites its row's Value cell at once, and
 * setting SasProductId also updates the shared static CurrentExpander.ExpanderFamily. EditItem and
 * EditAll write confirmed dialog results back through the same setters, and BuildRequestParameters
 * and BuildAdvRequestParameters turn the current values into string arrays. InitializeItems must
 * run before any setter, since the setters write into the rows it creates.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace SASProducts
{
	/// <summary>
	/// Extends this ListView to add controlled editable items.
	/// </summary>
	public class ExpanderView : BaseStatusView
	{
		/// <summary>
		/// Row positions used by EditItem; each must equal the order in which InitializeItems adds
		/// the rows, or EditItem would open the wrong dialog for a row.
		/// </summary>
		private const int ndxSasAddressExp = 0;
		private const int ndxSasAddress = 1;
		private const int ndxSasProductId = 2;
		private const int ndxFirmwareRevision = 3;
		private const int ndxPhysicalPhyCount = 4;
        private const int ndxSspVirtualPhyEnabled = 5;
		private const int ndxSspVirtualPhySasAddress = 6;
		private const int ndxProductId = 7;
		private const int ndxProductRev = 8;
		private const int ndxVendorId = 9;
        private const int ndxMaxRouteIndexes = 10;
		/// <summary>
		/// Highest valid row index; EditItem returns false for anything above it.
		/// </summary>
		private const int MAX_INDEX = ndxMaxRouteIndexes;

		/// <summary>
		/// Rows created by InitializeItems; setters write into the second sub-item of each, which
		/// is the Value column.
		/// </summary>
		private ListViewItem itemSasAddressExp;
		private ListViewItem itemSasAddress;
		private ListViewItem itemSasProductId;
		private ListViewItem itemFirmwareRevision;
		private ListViewItem itemPhysicalPhyCount;
		private ListViewItem itemSspVirtualPhyEnabled;
		private ListViewItem itemSspVirtualPhySasAddress;
		private ListViewItem itemProductId;
		private ListViewItem itemProductRev;
		private ListViewItem itemVendorId;
        private ListViewItem itemMaxRouteIndexes;

		/// <summary>
		/// Backing values; each 64-bit address is held as a high and a low 32-bit half.
		/// </summary>
		private uint _SasAddressLo;
		private uint _SasAddressHi;
		private uint _SasAddressLoExp;
		private uint _SasAddressHiExp;
		private string _FirmwareRevision = "";
		private uint _SasProductId;
		private int _PhysicalPhyCount;
        private bool _SspVirtualPhyEnabled;
		private uint _SspVirtualPhySasAddressLo;
		private uint _SspVirtualPhySasAddressHi;
		private string _ProductId = "";
		private string _ProductRev = "";
		private string _VendorId = "";
        private uint _MaxRouteIndexes;
        /// <summary>
        /// Upper limit for MaxRouteIndexes, read from the incoming data; it has no row and is only
        /// used to check edits.
        /// </summary>
        private uint _DefaultMaxRouteIndexes;

		/// <summary>
		/// Determines if an index value is editable and returns true for editable index.
		/// </summary>
		/// <param name="index">ListView item index</param>
		/// <returns>true if a valid, editable index</returns>
		public bool IsItemEditable(int index)
		{
			// Indexes outside the current rows return false rather than throwing.
			bool retval = false;

			// ImageIndex 1 is the editable marker; InitializeItems sets it on exactly the six rows
			// for which EditItem opens a dialog, while the other rows keep the default of -1.
			if ((index >= 0) && (index < Items.Count))
				retval = (Items[index].ImageIndex == 1);

            return retval;
		}

		/// <summary>
		/// Standard constructor for ExpanderView.
		/// </summary>
		public ExpanderView()
		{
			// Rows must exist before any property is set, because every setter writes into them.
			InitializeItems();
		}

		/// <summary>
		/// Constructor for ExpanderView with parent specified. Same as above, except
		/// that this ExpanderView becomes a child of the parent control.
		/// </summary>
		/// <param name="parent"></param>
		public ExpanderView(Control parent) : base(parent)
		{
			// base(parent) docks the view into the parent first; the rows are added afterwards.
			InitializeItems();
		}

		/// <summary>
		/// Adds the eleven rows in index-constant order, each with an empty Value sub-item so that
		/// SubItems[1] exists for the setters; editable rows get ImageIndex 1 and brown text.
		/// </summary>
		private void InitializeItems()
		{
			itemSasAddressExp = this.Items.Add("Expander SAS Address");
			itemSasAddressExp.SubItems.Add("");

			itemSasAddress = this.Items.Add("SAS Address from File/RAM");
			itemSasAddress.SubItems.Add("");
			itemSasAddress.ImageIndex = 1;
			itemSasAddress.ForeColor = System.Drawing.Color.Brown;

			itemSasProductId = this.Items.Add("SAS Product Identifier");
			itemSasProductId.SubItems.Add("");

			itemFirmwareRevision = this.Items.Add("Firmware Revision");
			itemFirmwareRevision.SubItems.Add("");

			itemPhysicalPhyCount = this.Items.Add("Physical PHY Count");
			itemPhysicalPhyCount.SubItems.Add("");

			itemSspVirtualPhyEnabled = this.Items.Add("SSP Virtual PHY Enabled");
			itemSspVirtualPhyEnabled.SubItems.Add("");
			itemSspVirtualPhyEnabled.ForeColor = System.Drawing.Color.Brown;
			itemSspVirtualPhyEnabled.ImageIndex = 1;

			itemSspVirtualPhySasAddress = this.Items.Add("SSP Virtual PHY SAS Address");
			itemSspVirtualPhySasAddress.SubItems.Add("");

			itemProductId = this.Items.Add("Product Identifier");
			itemProductId.SubItems.Add("");
			itemProductId.ImageIndex = 1;
			itemProductId.ForeColor = System.Drawing.Color.Brown;

			itemProductRev = this.Items.Add("Product Revision");
			itemProductRev.SubItems.Add("");
			itemProductRev.ImageIndex = 1;
			itemProductRev.ForeColor = System.Drawing.Color.Brown;

			itemVendorId = this.Items.Add("Vendor Identifier");
			itemVendorId.SubItems.Add("");
			itemVendorId.ImageIndex = 1;
			itemVendorId.ForeColor = System.Drawing.Color.Brown;

			itemMaxRouteIndexes = this.Items.Add("Max Expander Route Indexes (hex)");
			itemMaxRouteIndexes.SubItems.Add("");
			itemMaxRouteIndexes.ForeColor = System.Drawing.Color.Brown;
			itemMaxRouteIndexes.ImageIndex = 1;
		}

		/// <summary>
		/// Each address setter rebuilds the whole text from both halves, so Hi and Lo may be set in
		/// either order; for example, Hi 0x12 and Lo 0xAB display as 00000012 000000AB.
		/// </summary>
		public uint SasAddressLo
		{
			get { return _SasAddressLo; }
			set {
				_SasAddressLo = value;
				itemSasAddress.SubItems[1].Text =
					_SasAddressHi.ToString("X8") + " " + _SasAddressLo.ToString("X8");
			}
		}

		public uint SasAddressHi
		{
			get { return _SasAddressHi; }
			set {
				_SasAddressHi = value;
				itemSasAddress.SubItems[1].Text =
					_SasAddressHi.ToString("X8") + " " + _SasAddressLo.ToString("X8");
			}
		}

		public uint SasAddressLoExp
		{
			get { return _SasAddressLoExp; }
			set {
				_SasAddressLoExp = value;
				itemSasAddressExp.SubItems[1].Text =
					_SasAddressHiExp.ToString("X8") + " " + _SasAddressLoExp.ToString("X8");
			}
		}

		public uint SasAddressHiExp
		{
			get { return _SasAddressHiExp; }
			set {
				_SasAddressHiExp = value;
				itemSasAddressExp.SubItems[1].Text =
					_SasAddressHiExp.ToString("X8") + " " + _SasAddressLoExp.ToString("X8");
			}
		}

		/// <summary>
		/// Gives the same hex text that the row shows, computed from the stored halves.
		/// </summary>
		public string SasAddressString
		{
			get { return _SasAddressHi.ToString("X8") + " " + _SasAddressLo.ToString("X8"); }
		}

		public string SasAddressStringExp
		{
			get { return _SasAddressHiExp.ToString("X8") + " " + _SasAddressLoExp.ToString("X8"); }
		}

		public uint SasProductId
		{
			get { return _SasProductId; }
			set {
				_SasProductId = value;
				// Shown in decimal after a fixed prefix, so 7154 is displayed as VSC7154.
				itemSasProductId.SubItems[1].Text =
					"VSC" + _SasProductId.ToString();

                // 7153, 7154 and 7155 select Family7154; every other value, listed or not, selects
                // Family7150. Because this writes a static, the view whose SasProductId was set
                // most recently decides the family for all code that reads CurrentExpander.
                switch (_SasProductId)
                {
                    case 7149:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                    case 7150:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                    case 7151:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                    case 7153:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154;
                        break;
                    case 7154:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154;
                        break;
                    case 7155:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154;
                        break;
                    case 7160:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                    case 7161:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                    case 7162:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                    default:
                        CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
                        break;
                }
			}
		}

		/// <summary>
		/// The string properties display the value exactly as stored, with no formatting.
		/// </summary>
		public string FirmwareRevision
		{
			get { return _FirmwareRevision; }
			set {
				_FirmwareRevision = value;
				itemFirmwareRevision.SubItems[1].Text =
					_FirmwareRevision;
			}
		}

		public string ProductId
		{
			get { return _ProductId; }
			set {
				_ProductId = value;
				itemProductId.SubItems[1].Text =
					_ProductId;
			}
		}

		public string ProductRev
		{
			get { return _ProductRev; }
			set {
				_ProductRev = value;
				itemProductRev.SubItems[1].Text =
					_ProductRev;
			}
		}

		public string VendorId
		{
			get { return _VendorId; }
			set {
				_VendorId = value;
				itemVendorId.SubItems[1].Text =
					_VendorId;
			}
		}

		public int PhysicalPhyCount
		{
			get { return _PhysicalPhyCount; }
			set {
				_PhysicalPhyCount = value;
				itemPhysicalPhyCount.SubItems[1].Text =
					_PhysicalPhyCount.ToString();
			}
		}

        /// <summary>
        /// Displayed as True or False through bool.ToString.
        /// </summary>
        public bool SspVirtualPhyEnabled
        {
            get { return _SspVirtualPhyEnabled; }
            set
            {
                _SspVirtualPhyEnabled = value;
                itemSspVirtualPhyEnabled.SubItems[1].Text =
                    _SspVirtualPhyEnabled.ToString();
            }
        }

		public uint SspVirtualPhySasAddressLo
		{
			get { return _SspVirtualPhySasAddressLo; }
			set {
				_SspVirtualPhySasAddressLo = value;
				itemSspVirtualPhySasAddress.SubItems[1].Text =
					_SspVirtualPhySasAddressHi.ToString("X8") + " " + _SspVirtualPhySasAddressLo.ToString("X8");
			}
		}

		public uint SspVirtualPhySasAddressHi
		{
			get { return _SspVirtualPhySasAddressHi; }
			set {
				_SspVirtualPhySasAddressHi = value;
				itemSspVirtualPhySasAddress.SubItems[1].Text =
					_SspVirtualPhySasAddressHi.ToString("X8") + " " + _SspVirtualPhySasAddressLo.ToString("X8");
			}
		}

		/// <summary>
		/// Displayed as at least four hex digits, so 0x80 shows as 0080; values above 0xFFFF show
		/// more digits.
		/// </summary>
		public uint MaxRouteIndexes
		{
			get { return _MaxRouteIndexes; }
			set
			{
				_MaxRouteIndexes = value;
                itemMaxRouteIndexes.SubItems[1].Text = _MaxRouteIndexes.ToString("X4");
			}
		}

        /// <summary>
        /// Has no row, so setting it changes nothing on screen.
        /// </summary>
        public uint DefaultMaxRouteIndexes
        {
            get { return _DefaultMaxRouteIndexes; }
            set { _DefaultMaxRouteIndexes = value; }
        }

		/// <summary>
		/// Accepts the collection only when it holds exactly 16 matches, and match 0 is not read.
		/// Any other count shows an error box and changes nothing. Malformed text makes Convert
		/// throw partway through, which leaves the fields set before it already updated.
		/// </summary>
		public void UpdateFromMatchCollection(MatchCollection mc)
		{
			if (mc.Count == 16)
				{
					// Parsed as decimal and set first, so the expander family is updated before
					// the other fields; matches 3 to 10, 14 and 15 are parsed as hex.
					SasProductId = Convert.ToUInt32(mc[1].Value);
					FirmwareRevision = mc[2].Value;
					PhysicalPhyCount = Convert.ToInt32(mc[3].Value, 16);
					SasAddressHiExp = Convert.ToUInt32(mc[4].Value, 16);
					SasAddressLoExp = Convert.ToUInt32(mc[5].Value, 16);
					SasAddressHi = Convert.ToUInt32(mc[6].Value, 16);
					SasAddressLo = Convert.ToUInt32(mc[7].Value, 16);
					// Only the hex value 1 counts as enabled; 0, 2 or any other value gives false.
					SspVirtualPhyEnabled = Convert.ToInt32(mc[8].Value, 16) == 1 ? true : false;
					SspVirtualPhySasAddressHi = Convert.ToUInt32(mc[9].Value, 16);
					SspVirtualPhySasAddressLo = Convert.ToUInt32(mc[10].Value, 16);
					// Removes every single quote and then trims leading and trailing spaces, so a
					// match of 'ABC  ' becomes ABC; the same steps are repeated for matches 12 and
					// 13.
					StringBuilder sb = new StringBuilder(mc[11].Value);
					// The search restarts at 0 on each pass, and the loop ends once no quote
					// remains.
					int ndxQuote = sb.ToString().IndexOf("'", 0);
					while (ndxQuote > -1)
					{
						sb.Remove(ndxQuote, 1);
						ndxQuote = sb.ToString().IndexOf("'", 0);
					}
					ProductId = sb.ToString().Trim(' ');
					sb = new StringBuilder(mc[12].Value);
					ndxQuote = sb.ToString().IndexOf("'", 0);
					while (ndxQuote > -1)
					{
						sb.Remove(ndxQuote, 1);
						ndxQuote = sb.ToString().IndexOf("'", 0);
					}
					ProductRev = sb.ToString().Trim(' ');
					sb = new StringBuilder(mc[13].Value);
					ndxQuote = sb.ToString().IndexOf("'", 0);
					while (ndxQuote > -1)
					{
						sb.Remove(ndxQuote, 1);
						ndxQuote = sb.ToString().IndexOf("'", 0);
					}
					VendorId = sb.ToString().Trim(' ');
					MaxRouteIndexes = Convert.ToUInt32(mc[14].Value, 16);
                    // The limit read here is what later edits of MaxRouteIndexes are checked
                    // against.
                    DefaultMaxRouteIndexes = Convert.ToUInt32(mc[15].Value, 16);
				}
			else
				MessageBox.Show("Incompatible Firmware Revision for GUI",
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Builds five strings: a fixed command word, each address half as eight hex digits, the
		/// route index count as at least four hex digits, and 1 or 0 for the SSP virtual PHY flag.
		/// With Hi 0x12, Lo 0xAB, MaxRouteIndexes 0x80 and the flag on, the result is "GUI 2",
		/// "00000012", "000000AB", "0080", "1".
		/// </summary>
		public string[] BuildRequestParameters()
		{
            string[] parameters = new string[5];

            parameters[0] = "GUI 2";
            parameters[1] = SasAddressHi.ToString("X8");
			parameters[2] = SasAddressLo.ToString("X8");
            parameters[3] = MaxRouteIndexes.ToString("X4");
            parameters[4] = SspVirtualPhyEnabled ? "1" : "0";

			return parameters;
		}

		/// <summary>
		/// Passes the three identifier strings through unchanged, in vendor, revision, product
		/// order after the command word.
		/// </summary>
		public string[] BuildAdvRequestParameters()
		{
			string[] parameters = new string[4];

			parameters[0] = "GUI 12";
			parameters[1] = VendorId;
			parameters[2] = ProductRev;
			parameters[3] = ProductId;

			return parameters;
		}

		/// <summary>
		/// Returns true only when a dialog was confirmed and its value applied; indexes out of
		/// range and read-only rows return false without showing anything.
		/// </summary>
		public bool EditItem(int index)
		{
			bool retval = false;

			if ((index < 0) || (index > MAX_INDEX))
				return retval;

			switch (index)
			{
				case ndxSasAddressExp:
					break;
				case ndxSasAddress:
					// The dialog is disposed when the using block ends; its values are copied out
					// only on OK, so Cancel leaves the view unchanged.
					using (frmSasAddress f = new frmSasAddress())
					{
						f.Text = "Selrovo SAS Expander SAS Address";
						f.SasAddressLo = SasAddressLo;
						f.SasAddressHi = SasAddressHi;
						if (f.ShowDialog(this) == DialogResult.OK)
						{
							SasAddressLo = f.SasAddressLo;
							SasAddressHi = f.SasAddressHi;
							retval = true;
						}
					}
					break;
				case ndxSasProductId:
					break;
				case ndxFirmwareRevision:
					break;
				case ndxPhysicalPhyCount:
					break;
                case ndxSspVirtualPhyEnabled:
                    using (frmSSPVirtualPhy f = new frmSSPVirtualPhy())
                    {
                        f.Text = "Selrovo SAS Expander Max Route Indexes";
                        f.IsSSPVirtualPhy = SspVirtualPhyEnabled;
                        if (f.ShowDialog(this) == DialogResult.OK)
                        {
                            SspVirtualPhyEnabled = f.IsSSPVirtualPhy;
                            retval = true;
                        }
                    }
                    break;
				case ndxSspVirtualPhySasAddress:
					break;
				case ndxProductId:
					using (frmProductId f = new frmProductId())
					{
						f.Text = "Selrovo SAS Expander Product ID";
						f.ProductId = ProductId;
						if (f.ShowDialog(this) == DialogResult.OK)
						{
							ProductId = f.ProductId;
							retval = true;
						}
					}
					break;
				case ndxProductRev:
					using (frmProductRev f = new frmProductRev())
					{
						f.Text = "Selrovo SAS Expander Product Rev";
						f.ProductRev = ProductRev;
						if (f.ShowDialog(this) == DialogResult.OK)
						{
							ProductRev = f.ProductRev;
							retval = true;
						}
					}
					break;
				case ndxVendorId:
					using (frmVendorId f = new frmVendorId())
					{
						f.Text = "Selrovo SAS Expander Vendor ID";
						f.VendorId = VendorId;
						if (f.ShowDialog(this) == DialogResult.OK)
						{
							VendorId = f.VendorId;
							retval = true;
						}
					}
					break;
				case ndxMaxRouteIndexes:
					using (frmMaxRouteIndexes f = new frmMaxRouteIndexes())
					{
						f.Text = "Selrovo SAS Expander Max Route Indexes";
						f.MaxRouteIndexes = MaxRouteIndexes;
						if (f.ShowDialog(this) == DialogResult.OK)
						{
							// A value above DefaultMaxRouteIndexes is refused with a message and
							// false is returned, while an equal value is accepted; with a default
							// of 0x80, entering 0x81 is refused and 0x80 is applied.
							if (f.MaxRouteIndexes > DefaultMaxRouteIndexes)
							{
								MessageBox.Show(this, "Please enter valid Max Route Indexes value " +
									"< " + DefaultMaxRouteIndexes.ToString("X4") + " (hex)",
									Application.ProductName,
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								MaxRouteIndexes = f.MaxRouteIndexes;
								retval = true;
							}
						}
					}
					break;
			}

			return retval;
		}

		/// <summary>
		/// Opens one dialog holding all the editable values. On OK the address, identifiers and SSP
		/// flag are applied at once, and MaxRouteIndexes is checked last. When it exceeds the
		/// default, those other values stay applied, the limit keeps its old value and false is
		/// returned.
		/// </summary>
		public bool EditAll()
		{
            bool retval = false;

			using (frmExpanderConfig f = new frmExpanderConfig())
			{
				f.Text = "Selrovo SAS Expander Configuration";
				f.SasAddressLo = SasAddressLo;
				f.SasAddressHi = SasAddressHi;
				f.ProductId = ProductId;
				f.ProductRev = ProductRev;
				f.VendorId = VendorId;
				f.MaxRouteIndexes = MaxRouteIndexes;
                f.SspVirtualPhyEnabled = SspVirtualPhyEnabled;
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					SasAddressLo = f.SasAddressLo;
					SasAddressHi = f.SasAddressHi;
					ProductId = f.ProductId;
					ProductRev = f.ProductRev;
					VendorId = f.VendorId;
                    SspVirtualPhyEnabled = f.SspVirtualPhyEnabled;
					if (f.MaxRouteIndexes > DefaultMaxRouteIndexes)
					{
						MessageBox.Show(this, "Please enter valid Max Route Indexes value " +
							"< " + DefaultMaxRouteIndexes.ToString("X4") + " (hex)",
							Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return retval;
					}
					MaxRouteIndexes = f.MaxRouteIndexes;
                    retval = true;
				}
			}

            return retval;
		}
	}
}
