namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the Rx Invert state of a PHY.
	/// </summary>
	public class frmRxInvert : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkRxInvert;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRxInvert()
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
			this.chkRxInvert = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// chkRxInvert
			// 
			this.chkRxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRxInvert.Location = new System.Drawing.Point(8, 16);
			this.chkRxInvert.Name = "chkRxInvert";
			this.chkRxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkRxInvert.TabIndex = 44;
			this.chkRxInvert.Text = "PHY Rx Invert:";
			this.chkRxInvert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(48, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 43;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 64);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 42;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(199, 4);
			this.panel1.TabIndex = 41;
			// 
			// frmRxInvert
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 95);
			this.ControlBox = false;
			this.Controls.Add(this.chkRxInvert);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRxInvert";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rx Invert";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets the "PHY Rx Invert" state.
		/// </summary>
		public bool IsRxInvert
		{
			get { return chkRxInvert.Checked; }
			set { chkRxInvert.Checked = value; }
		}
	}
}
