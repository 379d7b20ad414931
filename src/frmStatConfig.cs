/*
 * Lets the user pick PHYs by number from a checked list and choose which of three error counter
 * groups to reset. A caller fills the list through PhyCount before showing the dialog, then reads
 * Phys and the three flags once it closes. The Closing handler refuses an OK close while no PHY is
 * checked, so after OK, Phys holds at least one entry.
 */
namespace SASProducts
{
	/// <summary>
	/// Dialog for choosing the PHYs and the error counters to reset.
	/// </summary>
	public class frmStatConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox clbPhys;
		private System.Windows.Forms.CheckBox chkPhyResetErrCounters;
		private System.Windows.Forms.CheckBox chkLinkResetErrCounters;
		private System.Windows.Forms.CheckBox chkPcmResetErrCounters;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmStatConfig()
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
			this.clbPhys = new System.Windows.Forms.CheckedListBox();
			this.chkPhyResetErrCounters = new System.Windows.Forms.CheckBox();
			this.chkLinkResetErrCounters = new System.Windows.Forms.CheckBox();
			this.chkPcmResetErrCounters = new System.Windows.Forms.CheckBox();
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
			this.label1.Size = new System.Drawing.Size(78, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select PHY(s):";
			// 
			// clbPhys
			// 
			this.clbPhys.BackColor = System.Drawing.SystemColors.Control;
			this.clbPhys.CheckOnClick = true;
			this.clbPhys.ColumnWidth = 50;
			this.clbPhys.Location = new System.Drawing.Point(8, 32);
			this.clbPhys.MultiColumn = true;
			this.clbPhys.Name = "clbPhys";
			this.clbPhys.Size = new System.Drawing.Size(104, 349);
			this.clbPhys.TabIndex = 1;
			// 
			// chkPhyResetErrCounters
			// 
			this.chkPhyResetErrCounters.Location = new System.Drawing.Point(128, 32);
			this.chkPhyResetErrCounters.Name = "chkPhyResetErrCounters";
			this.chkPhyResetErrCounters.Size = new System.Drawing.Size(176, 24);
			this.chkPhyResetErrCounters.TabIndex = 2;
			this.chkPhyResetErrCounters.Text = "&PHY Error Counters";
			// 
			// chkLinkResetErrCounters
			// 
			this.chkLinkResetErrCounters.Location = new System.Drawing.Point(128, 56);
			this.chkLinkResetErrCounters.Name = "chkLinkResetErrCounters";
			this.chkLinkResetErrCounters.Size = new System.Drawing.Size(176, 24);
			this.chkLinkResetErrCounters.TabIndex = 3;
			this.chkLinkResetErrCounters.Text = "&Link Error Counters";
			// 
			// chkPcmResetErrCounters
			// 
			this.chkPcmResetErrCounters.Location = new System.Drawing.Point(128, 80);
			this.chkPcmResetErrCounters.Name = "chkPcmResetErrCounters";
			this.chkPcmResetErrCounters.Size = new System.Drawing.Size(176, 24);
			this.chkPcmResetErrCounters.TabIndex = 4;
			this.chkPcmResetErrCounters.Text = "P&CM Error Counters";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(148, 400);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(228, 400);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 388);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(296, 4);
			this.panel1.TabIndex = 7;
			// 
			// frmStatConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 431);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.clbPhys);
			this.Controls.Add(this.chkPhyResetErrCounters);
			this.Controls.Add(this.chkLinkResetErrCounters);
			this.Controls.Add(this.chkPcmResetErrCounters);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStatConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reset Error Counters";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStatConfig_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmStatConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an OK close with no PHY checked is refused; setting e.Cancel keeps the dialog
			// open.
			if (DialogResult == System.Windows.Forms.DialogResult.OK && clbPhys.CheckedIndices.Count == 0)
			{
				e.Cancel = true;
				System.Windows.Forms.MessageBox.Show(this, "At least one PHY must be selected",
					System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Gets/Sets the number of PHYs in the list.
		/// </summary>
		public int PhyCount
		{
			get { return clbPhys.Items.Count; }
			set
			{
				// Setting the count rebuilds the list from scratch, so any earlier checks are
				// lost. Items are labelled 0 to value-1; for example, 4 gives 0, 1, 2, 3. Zero or
				// a negative count leaves the list empty.
				clbPhys.Items.Clear();
				for(int i = 0; i < value; i++)
					clbPhys.Items.Add(i.ToString());
			}
		}

		/// <summary>
		/// Gets the checked PHY(s) in list order.
		/// </summary>
		public int[] Phys
		{
			get
			{
				// CheckedIndices lists positions in ascending order, and item i is labelled i, so
				// each index is the PHY number. Checking 3 and then 1 still returns {1, 3}.
				int[] Phys = new int[clbPhys.CheckedIndices.Count];
				for(int i = 0; i < clbPhys.CheckedIndices.Count; i++)
					Phys[i] = clbPhys.CheckedIndices[i];
				return Phys;
			}
		}

		/// <summary>
		/// The three flags are independent, and nothing requires any of them to be checked before
		/// OK.
		/// </summary>
		public bool IsPhyResetErrCounters
		{
			get { return chkPhyResetErrCounters.Checked; }
		}

		public bool IsLinkResetErrCounters
		{
			get { return chkLinkResetErrCounters.Checked; }
		}

		public bool IsPcmResetErrCounters
		{
			get { return chkPcmResetErrCounters.Checked; }
		}
	}
}
