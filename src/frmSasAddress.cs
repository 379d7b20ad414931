using System.Globalization;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the SAS address, high and low halves in hex.
	/// </summary>
	public class frmSasAddress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSasAddressHi;
		private System.Windows.Forms.TextBox txtSasAddressLo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSasAddress()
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
			this.txtSasAddressHi = new System.Windows.Forms.TextBox();
			this.txtSasAddressLo = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "SAS Address (hex):";
			// 
			// txtSasAddressHi
			// 
			this.txtSasAddressHi.Location = new System.Drawing.Point(8, 36);
			this.txtSasAddressHi.Name = "txtSasAddressHi";
			this.txtSasAddressHi.Size = new System.Drawing.Size(96, 20);
			this.txtSasAddressHi.TabIndex = 1;
			// 
			// txtSasAddressLo
			// 
			this.txtSasAddressLo.Location = new System.Drawing.Point(112, 36);
			this.txtSasAddressLo.Name = "txtSasAddressLo";
			this.txtSasAddressLo.Size = new System.Drawing.Size(96, 20);
			this.txtSasAddressLo.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(48, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "&Ok";
			// 
			// frmSasAddress
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 99);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtSasAddressHi);
			this.Controls.Add(this.txtSasAddressLo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSasAddress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SAS Address";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSasAddress_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSasAddress_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			uint value;

			if (DialogResult == DialogResult.OK &&
				(!uint.TryParse(txtSasAddressHi.Text, NumberStyles.HexNumber, null, out value) ||
				!uint.TryParse(txtSasAddressLo.Text, NumberStyles.HexNumber, null, out value)))
			{
				e.Cancel = true;
				MessageBox.Show(this, "Please enter each half of the SAS Address as up to 8 hex digits",
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Gets or sets the low 32 bits of the SAS address, shown as hex
		/// </summary>
		public uint SasAddressLo
		{
			get { return uint.Parse(txtSasAddressLo.Text, NumberStyles.HexNumber); }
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
	}
}
