/*
 * Dialog that gathers the settings for one BIST run: PHY, pattern, link rate, a user pattern of up
 * to eight characters and a K or D flag for each of four dwords. The caller fills the PHY list
 * through PhyCount before showing it. Once the dialog closes with OK, the caller reads the choices
 * through read-only properties.
 */
namespace SASProducts
{
	/// <summary>
	/// Dialog for choosing the PHY, pattern and link rate of a BIST test.
	/// </summary>
	public class frmBistPattern : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxPhy;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbxPattern;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxPhyRate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtUserPattern;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkKDword1;
		private System.Windows.Forms.CheckBox chkKDword2;
		private System.Windows.Forms.CheckBox chkKDword3;
		private System.Windows.Forms.CheckBox chkKDword4;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmBistPattern()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Preselects JTPAT and 1.5 Gbps so the enum casts in BistPattern and BistPhyRate start
			// from a listed entry rather than -1.
			cbxPattern.SelectedIndex = 0;
			cbxPhyRate.SelectedIndex = 0;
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
			this.label2 = new System.Windows.Forms.Label();
			this.cbxPattern = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxPhyRate = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtUserPattern = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.chkKDword1 = new System.Windows.Forms.CheckBox();
			this.chkKDword2 = new System.Windows.Forms.CheckBox();
			this.chkKDword3 = new System.Windows.Forms.CheckBox();
			this.chkKDword4 = new System.Windows.Forms.CheckBox();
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
			this.label1.Size = new System.Drawing.Size(31, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "PHY:";
			// 
			// cbxPhy
			// 
			this.cbxPhy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPhy.Location = new System.Drawing.Point(112, 12);
			this.cbxPhy.Name = "cbxPhy";
			this.cbxPhy.Size = new System.Drawing.Size(136, 21);
			this.cbxPhy.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Pattern:";
			// 
			// cbxPattern
			// 
			this.cbxPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPattern.Items.AddRange(new object[] {
            "JTPAT",
            "CJTPAT",
            "PRBS7",
            "User Defined"});
			this.cbxPattern.Location = new System.Drawing.Point(112, 40);
			this.cbxPattern.Name = "cbxPattern";
			this.cbxPattern.Size = new System.Drawing.Size(136, 21);
			this.cbxPattern.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Link Rate:";
			// 
			// cbxPhyRate
			// 
			this.cbxPhyRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPhyRate.Items.AddRange(new object[] {
            "1.5 Gbps",
            "3.0 Gbps"});
			this.cbxPhyRate.Location = new System.Drawing.Point(112, 68);
			this.cbxPhyRate.Name = "cbxPhyRate";
			this.cbxPhyRate.Size = new System.Drawing.Size(136, 21);
			this.cbxPhyRate.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "User Pattern:";
			// 
			// txtUserPattern
			// 
			this.txtUserPattern.Location = new System.Drawing.Point(112, 96);
			this.txtUserPattern.MaxLength = 8;
			this.txtUserPattern.Name = "txtUserPattern";
			this.txtUserPattern.Size = new System.Drawing.Size(136, 20);
			this.txtUserPattern.TabIndex = 7;
			this.txtUserPattern.Text = "00000000";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "K Character Dword:";
			// 
			// chkKDword1
			// 
			this.chkKDword1.Location = new System.Drawing.Point(112, 124);
			this.chkKDword1.Name = "chkKDword1";
			this.chkKDword1.Size = new System.Drawing.Size(34, 24);
			this.chkKDword1.TabIndex = 9;
			this.chkKDword1.Text = "1";
			// 
			// chkKDword2
			// 
			this.chkKDword2.Location = new System.Drawing.Point(146, 124);
			this.chkKDword2.Name = "chkKDword2";
			this.chkKDword2.Size = new System.Drawing.Size(34, 24);
			this.chkKDword2.TabIndex = 10;
			this.chkKDword2.Text = "2";
			// 
			// chkKDword3
			// 
			this.chkKDword3.Location = new System.Drawing.Point(180, 124);
			this.chkKDword3.Name = "chkKDword3";
			this.chkKDword3.Size = new System.Drawing.Size(34, 24);
			this.chkKDword3.TabIndex = 11;
			this.chkKDword3.Text = "3";
			// 
			// chkKDword4
			// 
			this.chkKDword4.Location = new System.Drawing.Point(214, 124);
			this.chkKDword4.Name = "chkKDword4";
			this.chkKDword4.Size = new System.Drawing.Size(34, 24);
			this.chkKDword4.TabIndex = 12;
			this.chkKDword4.Text = "4";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(88, 168);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(168, 168);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 156);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 4);
			this.panel1.TabIndex = 15;
			// 
			// frmBistPattern
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(258, 199);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbxPhy);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbxPattern);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbxPhyRate);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtUserPattern);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.chkKDword1);
			this.Controls.Add(this.chkKDword2);
			this.Controls.Add(this.chkKDword3);
			this.Controls.Add(this.chkKDword4);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistPattern";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BIST Pattern";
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
				// Clearing first keeps repeated assignments from stacking entries. The items are
				// "0" to value-1, so the selected index is the PHY number; for example, value 4
				// lists 0, 1, 2, 3 with 0 selected.
				cbxPhy.Items.Clear();
				for(int i = 0; i < value; i++)
					cbxPhy.Items.Add(i.ToString());
				// A count of zero or less leaves the list empty with nothing selected, so PhyNum
				// then returns -1.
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

		/// <summary>
		/// Gets the selected pattern; the list is in enum order.
		/// </summary>
		public BistPatterns BistPattern
		{
			get { return (BistPatterns)cbxPattern.SelectedIndex; }
		}

		/// <summary>
		/// Gets the selected link rate; the list is in enum order.
		/// </summary>
		public BistPhyRates BistPhyRate
		{
			get { return (BistPhyRates)cbxPhyRate.SelectedIndex; }
		}

		/// <summary>
		/// Gets the user defined pattern, sent as typed.
		/// </summary>
		public string UserPattern
		{
			// MaxLength caps input at eight characters, and the text starts as eight zeros.
			get { return txtUserPattern.Text; }
		}

		/// <summary>
		/// Gets whether dword 1 to 4 of the user pattern is a K (checked) or D character.
		/// </summary>
		public bool IsKDword1
		{
			get { return chkKDword1.Checked; }
		}

		/// <summary>
		/// Same as IsKDword1, for dwords 2, 3 and 4.
		/// </summary>
		public bool IsKDword2
		{
			get { return chkKDword2.Checked; }
		}

		public bool IsKDword3
		{
			get { return chkKDword3.Checked; }
		}

		public bool IsKDword4
		{
			get { return chkKDword4.Checked; }
		}
	}
}
