/*
 * Edits a PHY's partial pathway timeout through a spin box limited to 0 to 15, which the Timeout
 * property converts to and from int.
 */
namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the partial pathway timeout of a PHY.
	/// </summary>
	public class frmTimeout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numTimeout;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTimeout()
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
			this.numTimeout = new System.Windows.Forms.NumericUpDown();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(153, 16);
			this.label1.TabIndex = 45;
			this.label1.Text = "Partial Pathway Timeout (µs):";
			// 
			// numTimeout
			// 
			this.numTimeout.Location = new System.Drawing.Point(8, 40);
			this.numTimeout.Maximum = new System.Decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numTimeout.Name = "numTimeout";
			this.numTimeout.Size = new System.Drawing.Size(199, 20);
			this.numTimeout.TabIndex = 44;
			this.numTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			// frmTimeout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 119);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numTimeout);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTimeout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Timeout";
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets the timeout, 0 to 15.
		/// </summary>
		public int Timeout
		{
			get { return (int)numTimeout.Value; }
			// Assigning a number outside the spin box's default Minimum of 0 and its Maximum of
			// 15, such as 16 or -1, makes NumericUpDown throw ArgumentOutOfRangeException rather
			// than clamp. Callers must therefore pass a value in that range.
			set { numTimeout.Value = value; }
		}
	}
}
