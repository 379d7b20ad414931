/*
 * Lets the user pick a PHY's programmed link rate from a fixed drop-down list, mapping list
 * positions to LinkRate values. Index 0 is "Not Programmable", 1 is 1.5 Gbps and 2 is 3.0 Gbps.
 * Reordering the items in InitializeComponent means changing both switches.
 */
namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the programmed physical link rate of a PHY.
	/// </summary>
	public class frmLinkRate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxLinkRate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmLinkRate()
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
			this.cbxLinkRate = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 16);
			this.label1.TabIndex = 45;
			this.label1.Text = "Physical Link Rate:";
			// 
			// cbxLinkRate
			// 
			this.cbxLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLinkRate.Items.AddRange(new object[] {
            "Not Programmable",
            "1.5 Gbps",
            "3.0 Gbps"});
			this.cbxLinkRate.Location = new System.Drawing.Point(8, 40);
			this.cbxLinkRate.Name = "cbxLinkRate";
			this.cbxLinkRate.Size = new System.Drawing.Size(199, 21);
			this.cbxLinkRate.TabIndex = 44;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(48, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 43;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 42;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(199, 4);
			this.panel1.TabIndex = 41;
			// 
			// frmLinkRate
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 119);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbxLinkRate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLinkRate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Link Rate";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets the link rate. "Not Programmable" and no selection read as Unknown.
		/// </summary>
		public LinkRate LinkRate
		{
			get
			{
				// SelectedIndex is -1 until something is set, and like index 0 it falls to
				// default, returning Unknown.
				switch(cbxLinkRate.SelectedIndex)
				{
					case 1: return LinkRate.Rate_1_5GBPS;
					case 2: return LinkRate.Rate_3_0GBPS;
					default: return LinkRate.Unknown;
				}
			}
			set
			{
				switch(value)
				{
					case LinkRate.Rate_1_5GBPS: cbxLinkRate.SelectedIndex = 1; break;
					case LinkRate.Rate_3_0GBPS: cbxLinkRate.SelectedIndex = 2; break;
					// Any other rate, including Unknown, selects "Not Programmable", so setting an
					// unlisted rate and reading it back gives Unknown.
					default: cbxLinkRate.SelectedIndex = 0; break;
				}
			}
		}
	}
}
