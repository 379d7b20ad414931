namespace SASProducts
{
	/// <summary>
	/// Dialog for choosing the PHY whose normal settings are restored after a BIST test.
	/// </summary>
	public class frmBistPhy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxPhy;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmBistPhy()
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
			this.cbxPhy = new System.Windows.Forms.ComboBox();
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
			this.label1.Size = new System.Drawing.Size(172, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Restore Normal Settings for PHY:";
			// 
			// cbxPhy
			// 
			this.cbxPhy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPhy.Location = new System.Drawing.Point(8, 40);
			this.cbxPhy.Name = "cbxPhy";
			this.cbxPhy.Size = new System.Drawing.Size(199, 21);
			this.cbxPhy.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(48, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(199, 4);
			this.panel1.TabIndex = 4;
			// 
			// frmBistPhy
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 119);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbxPhy);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistPhy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reset BIST";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets/Sets the number of PHYs in the list; PHY 0 is selected.
		/// </summary>
		public int PhyCount
		{
			get { return cbxPhy.Items.Count; }
			set
			{
				cbxPhy.Items.Clear();
				for(int i = 0; i < value; i++)
					cbxPhy.Items.Add(i.ToString());
				if(value > 0)
					cbxPhy.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Gets the selected PHY.
		/// </summary>
		public int PhyNum
		{
			get { return cbxPhy.SelectedIndex; }
		}
	}
}
