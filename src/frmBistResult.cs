/*
 * Shows the outcome of a finished BIST test. The caller sets the two write-only properties before
 * showing the dialog, and each one only copies its value into a label. Nothing is checked or
 * stored anywhere else. Both OK and Escape close it with DialogResult.OK, because btnOk is also
 * the cancel button.
 */
namespace SASProducts
{
	/// <summary>
	/// Shows the result of a BIST loopback or receive test.
	/// </summary>
	public class frmBistResult : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblErrorCount;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmBistResult()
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
			this.lblResult = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblErrorCount = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Result:";
			// 
			// lblResult
			// 
			this.lblResult.AutoSize = true;
			this.lblResult.Location = new System.Drawing.Point(112, 16);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(0, 16);
			this.lblResult.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Error Count:";
			// 
			// lblErrorCount
			// 
			this.lblErrorCount.AutoSize = true;
			this.lblErrorCount.Location = new System.Drawing.Point(112, 40);
			this.lblErrorCount.Name = "lblErrorCount";
			this.lblErrorCount.Size = new System.Drawing.Size(0, 16);
			this.lblErrorCount.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(199, 4);
			this.panel1.TabIndex = 5;
			// 
			// frmBistResult
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(218, 119);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblErrorCount);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistResult";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BIST Result";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets the result shown, "PASS" or "FAIL".
		/// </summary>
		public string BistResult
		{
			set { lblResult.Text = value; }
		}

		/// <summary>
		/// Sets the error count shown.
		/// </summary>
		public uint BistErrorCount
		{
			// Shown in plain decimal, so an error count of 1234 appears as "1234"; the label
			// auto-sizes to fit up to ten digits.
			set { lblErrorCount.Text = value.ToString(); }
		}
	}
}
