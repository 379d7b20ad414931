/*
 * Edits an expander's settings in one modal dialog. The caller sets each property to fill the
 * boxes, shows the form, and reads the properties back after OK. The SAS address is split into two
 * 32-bit hex halves, and the numeric getters parse the box text on every read. The Closing handler
 * blocks an OK close unless all three hex boxes parse, which lets those getters call uint.Parse
 * without a guard after OK.
 */
using System.Globalization;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for editing all expander settings at once.
	/// </summary>
	public class frmExpanderConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtSasAddressHi;
		private System.Windows.Forms.TextBox txtSasAddressLo;
		private System.Windows.Forms.TextBox txtProductId;
		private System.Windows.Forms.TextBox txtProductRev;
		private System.Windows.Forms.TextBox txtVendorId;
		private System.Windows.Forms.TextBox txtMaxRouteIndexes;
		private System.Windows.Forms.CheckBox chkSspVirtualPhyEnabled;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmExpanderConfig()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtSasAddressHi = new System.Windows.Forms.TextBox();
			this.txtSasAddressLo = new System.Windows.Forms.TextBox();
			this.txtProductId = new System.Windows.Forms.TextBox();
			this.txtProductRev = new System.Windows.Forms.TextBox();
			this.txtVendorId = new System.Windows.Forms.TextBox();
			this.txtMaxRouteIndexes = new System.Windows.Forms.TextBox();
			this.chkSspVirtualPhyEnabled = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 15);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "SAS Address (hex):";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 43);
			this.label2.Name = "label2";
			this.label2.TabIndex = 1;
			this.label2.Text = "Product ID:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 71);
			this.label3.Name = "label3";
			this.label3.TabIndex = 2;
			this.label3.Text = "Product Revision:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 99);
			this.label4.Name = "label4";
			this.label4.TabIndex = 3;
			this.label4.Text = "Vendor ID:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 127);
			this.label5.Name = "label5";
			this.label5.TabIndex = 4;
			this.label5.Text = "Max Route Indexes (hex):";
			// 
			// txtSasAddressHi
			// 
			this.txtSasAddressHi.Location = new System.Drawing.Point(136, 12);
			this.txtSasAddressHi.Name = "txtSasAddressHi";
			this.txtSasAddressHi.Size = new System.Drawing.Size(64, 20);
			this.txtSasAddressHi.TabIndex = 5;
			// 
			// txtSasAddressLo
			// 
			this.txtSasAddressLo.Location = new System.Drawing.Point(208, 12);
			this.txtSasAddressLo.Name = "txtSasAddressLo";
			this.txtSasAddressLo.Size = new System.Drawing.Size(64, 20);
			this.txtSasAddressLo.TabIndex = 6;
			// 
			// txtProductId
			// 
			this.txtProductId.Location = new System.Drawing.Point(136, 40);
			this.txtProductId.MaxLength = 16;
			this.txtProductId.Name = "txtProductId";
			this.txtProductId.Size = new System.Drawing.Size(136, 20);
			this.txtProductId.TabIndex = 7;
			// 
			// txtProductRev
			// 
			this.txtProductRev.Location = new System.Drawing.Point(136, 68);
			this.txtProductRev.MaxLength = 4;
			this.txtProductRev.Name = "txtProductRev";
			this.txtProductRev.Size = new System.Drawing.Size(136, 20);
			this.txtProductRev.TabIndex = 8;
			// 
			// txtVendorId
			// 
			this.txtVendorId.Location = new System.Drawing.Point(136, 96);
			this.txtVendorId.MaxLength = 8;
			this.txtVendorId.Name = "txtVendorId";
			this.txtVendorId.Size = new System.Drawing.Size(136, 20);
			this.txtVendorId.TabIndex = 9;
			// 
			// txtMaxRouteIndexes
			// 
			this.txtMaxRouteIndexes.Location = new System.Drawing.Point(136, 124);
			this.txtMaxRouteIndexes.Name = "txtMaxRouteIndexes";
			this.txtMaxRouteIndexes.Size = new System.Drawing.Size(136, 20);
			this.txtMaxRouteIndexes.TabIndex = 10;
			// 
			// chkSspVirtualPhyEnabled
			// 
			this.chkSspVirtualPhyEnabled.Location = new System.Drawing.Point(8, 152);
			this.chkSspVirtualPhyEnabled.Name = "chkSspVirtualPhyEnabled";
			this.chkSspVirtualPhyEnabled.Size = new System.Drawing.Size(200, 24);
			this.chkSspVirtualPhyEnabled.TabIndex = 11;
			this.chkSspVirtualPhyEnabled.Text = "SSP Virtual PHY Enabled";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(112, 188);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(192, 188);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "&Ok";
			// 
			// frmExpanderConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 219);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtSasAddressHi);
			this.Controls.Add(this.txtSasAddressLo);
			this.Controls.Add(this.txtProductId);
			this.Controls.Add(this.txtProductRev);
			this.Controls.Add(this.txtVendorId);
			this.Controls.Add(this.txtMaxRouteIndexes);
			this.Controls.Add(this.chkSspVirtualPhyEnabled);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExpanderConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Expander Configuration";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmExpanderConfig_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on every close. Only an OK result is checked; Cancel skips the check, so bad text
		/// can be abandoned. The three hex boxes are tried in order and the first failure stops the
		/// test. The parsed value is never used.
		/// </summary>
		private void frmExpanderConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			uint value;

			if (DialogResult == DialogResult.OK &&
				(!uint.TryParse(txtSasAddressHi.Text, NumberStyles.HexNumber, null, out value) ||
				!uint.TryParse(txtSasAddressLo.Text, NumberStyles.HexNumber, null, out value) ||
				!uint.TryParse(txtMaxRouteIndexes.Text, NumberStyles.HexNumber, null, out value)))
			{
				// Cancelling the close keeps the dialog open with the user's text intact for
				// correction. For example, "0x1F" fails because HexNumber takes no prefix, and
				// nine significant digits overflow a uint.
				e.Cancel = true;
				MessageBox.Show(this, "Please enter each half of the SAS Address as up to 8 hex digits " +
					"and Max Route Indexes as a hex value",
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Gets or sets the low 32 bits of the SAS address, shown as hex
		/// </summary>
		public uint SasAddressLo
		{
			// Throws if the text is not valid hex, so read this only after an OK close has passed
			// the Closing check.
			get { return uint.Parse(txtSasAddressLo.Text, NumberStyles.HexNumber); }
			// X8 pads to eight upper-case digits, so 0x1A2B is shown as "00001A2B".
			set { txtSasAddressLo.Text = value.ToString("X8"); }
		}
		/// <summary>
		/// Gets or sets the high 32 bits of the SAS address, shown as hex
		/// </summary>
		public uint SasAddressHi
		{
			get { return uint.Parse(txtSasAddressHi.Text, NumberStyles.HexNumber); }
			set { txtSasAddressHi.Text = value.ToString("X8"); }
		}
		/// <summary>
		/// Gets or sets the product id text
		/// </summary>
		public string ProductId
		{
			get { return txtProductId.Text; }
			set { txtProductId.Text = value; }
		}
		/// <summary>
		/// Gets or sets the product revision text
		/// </summary>
		public string ProductRev
		{
			get { return txtProductRev.Text; }
			set { txtProductRev.Text = value; }
		}
		/// <summary>
		/// Gets or sets the vendor id text
		/// </summary>
		public string VendorId
		{
			get { return txtVendorId.Text; }
			set { txtVendorId.Text = value; }
		}
		/// <summary>
		/// Gets or sets the max route indexes, shown as hex
		/// </summary>
		public uint MaxRouteIndexes
		{
			get { return uint.Parse(txtMaxRouteIndexes.Text, NumberStyles.HexNumber); }
			// X4 pads to at least four digits, so 0x40 shows as "0040"; larger values are shown in
			// full.
			set { txtMaxRouteIndexes.Text = value.ToString("X4"); }
		}
		/// <summary>
		/// Gets or sets the state of the SSP virtual PHY checkbox
		/// </summary>
		public bool SspVirtualPhyEnabled
		{
			get { return chkSspVirtualPhyEnabled.Checked; }
			set { chkSspVirtualPhyEnabled.Checked = value; }
		}
	}
}
