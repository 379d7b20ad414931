/*
 * Modal dialog that edits one unsigned value typed in hexadecimal. The caller sets MaxRouteIndexes
 * before showing the form and reads it back after OK. The Closing handler keeps OK from closing
 * the form until the text parses, so the getter's Parse does not throw after OK.
 */
using System.Globalization;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the max route indexes.
	/// </summary>
	public class frmMaxRouteIndexes : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtMaxRouteIndexes;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmMaxRouteIndexes()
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
			this.txtMaxRouteIndexes = new System.Windows.Forms.TextBox();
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
			this.label1.Text = "Max Route Indexes (hex):";
			// 
			// txtMaxRouteIndexes
			// 
			this.txtMaxRouteIndexes.Location = new System.Drawing.Point(8, 36);
			this.txtMaxRouteIndexes.Name = "txtMaxRouteIndexes";
			this.txtMaxRouteIndexes.Size = new System.Drawing.Size(200, 20);
			this.txtMaxRouteIndexes.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(48, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			// 
			// frmMaxRouteIndexes
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 99);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtMaxRouteIndexes);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaxRouteIndexes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Max Route Indexes";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMaxRouteIndexes_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmMaxRouteIndexes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			uint value;

			// Only the OK path is checked, so Cancel closes with any text. HexNumber accepts hex
			// digits and surrounding spaces but no 0x prefix: "1F" passes as 31, while "0x1F" or
			// anything above FFFFFFFF is refused.
			if (DialogResult == DialogResult.OK &&
				!uint.TryParse(txtMaxRouteIndexes.Text, NumberStyles.HexNumber, null, out value))
			{
				e.Cancel = true;
				MessageBox.Show(this, "Please enter Max Route Indexes as a hex value",
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Gets or sets the max route indexes, shown as hex
		/// </summary>
		public uint MaxRouteIndexes
		{
			get { return uint.Parse(txtMaxRouteIndexes.Text, NumberStyles.HexNumber); }
			// X4 pads to at least four digits: 31 shows as 001F, while 0x12345 keeps all five
			// digits.
			set { txtMaxRouteIndexes.Text = value.ToString("X4"); }
		}
	}
}
