/*
 * Shows zones 0 to 8 as a multi-column checked list with OK and Cancel buttons. The caller sets
 * Zones before showing the dialog and reads Zones after an OK result. The Closing handler keeps
 * the dialog open on an OK with nothing checked, so an OK result always carries at least one zone.
 * List index equals zone number, which lets Zones map checked indices straight to bit positions.
 */
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for selecting the zones of a 7154 family PHY.
	/// </summary>
	public class frmZones : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckedListBox clbZones;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmZones()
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
			this.label6 = new System.Windows.Forms.Label();
			this.clbZones = new System.Windows.Forms.CheckedListBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(115, 16);
			this.label6.TabIndex = 45;
			this.label6.Text = "Select Desired Zones:";
			// 
			// clbZones
			// 
			this.clbZones.BackColor = System.Drawing.SystemColors.Control;
			this.clbZones.CheckOnClick = true;
			this.clbZones.ColumnWidth = 36;
			this.clbZones.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
			this.clbZones.Location = new System.Drawing.Point(8, 40);
			this.clbZones.MultiColumn = true;
			this.clbZones.Name = "clbZones";
			this.clbZones.Size = new System.Drawing.Size(328, 19);
			this.clbZones.TabIndex = 44;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(180, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 43;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(260, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 42;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(327, 4);
			this.panel1.TabIndex = 41;
			// 
			// frmZones
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 119);
			this.ControlBox = false;
			this.Controls.Add(this.label6);
			this.Controls.Add(this.clbZones);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZones";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zones";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmZones_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmZones_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an OK close with no zone checked is refused.
			if (DialogResult == DialogResult.OK && clbZones.CheckedIndices.Count == 0)
			{
				// Cancelling the close leaves the checks as they were, so the user can tick a zone
				// and press OK again.
				e.Cancel = true;
				MessageBox.Show(this, "At least one zone must be selected to configure",
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Gets or sets the states of the zone checkboxes, zones 0 to 8.
		/// </summary>
		public System.Collections.BitArray Zones 
		{
			get
			{
				// Starts with nine clear bits and sets one bit per checked index; checking items 0
				// and 5 gives bits 0 and 5.
				System.Collections.BitArray zonesBitArray = new System.Collections.BitArray(9, false);

				foreach (int i in clbZones.CheckedIndices)
				{
					zonesBitArray[i] = true;
				}

				return zonesBitArray;
			}
			set
			{
				for (int i = 0; i < 9; i++)
					clbZones.SetItemChecked(i, value[i]);
			}
		}
	}
}
