namespace SASProducts
{
	/// <summary>
	/// Dialog for turning the SSP virtual PHY on or off.
	/// </summary>
	public class frmSSPVirtualPhy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkSSPVirtualPhy;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSSPVirtualPhy()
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
			this.chkSSPVirtualPhy = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkSSPVirtualPhy
			// 
			this.chkSSPVirtualPhy.Location = new System.Drawing.Point(8, 16);
			this.chkSSPVirtualPhy.Name = "chkSSPVirtualPhy";
			this.chkSSPVirtualPhy.Size = new System.Drawing.Size(200, 24);
			this.chkSSPVirtualPhy.TabIndex = 0;
			this.chkSSPVirtualPhy.Text = "SSP Virtual PHY Enabled";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(48, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 56);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&Ok";
			// 
			// frmSSPVirtualPhy
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 87);
			this.ControlBox = false;
			this.Controls.Add(this.chkSSPVirtualPhy);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSSPVirtualPhy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SSP Virtual PHY";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets the state of the SSP virtual PHY checkbox
		/// </summary>
		public bool IsSSPVirtualPhy
		{
			get { return chkSSPVirtualPhy.Checked; }
			set { chkSSPVirtualPhy.Checked = value; }
		}
	}
}
