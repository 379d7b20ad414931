/*
 * Shows a fixed dialog that edits one 32-bit configuration register by spreading its bit fields
 * over drop-down lists and two check boxes. Callers assign Configuration1Register before showing
 * the form, which decodes each field into a selected index or a check state. After the dialog
 * closes with OK, callers read the property back, which re-encodes the current control state into
 * a fresh value. The OK and Cancel buttons only set DialogResult, and this form adds no check on
 * close. Every field position and mask comes from Configuration1RegisterData.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the 7150 family SERDES signal levels.
	/// </summary>
	public class frm7150SignalLevel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cbxOobDetectThreshold;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbxEqualizationLevel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbxSataDriveLevel;
		private System.Windows.Forms.CheckBox chkSataDeEmphasisEnabled;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cbxSataPreEmphasis;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbxSasDriveLevel;
		private System.Windows.Forms.CheckBox chkSasDeEmphasisEnabled;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxSasPreEmphasis;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frm7150SignalLevel()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm7150SignalLevel));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel = new System.Windows.Forms.ComboBox();
			this.chkSataDeEmphasisEnabled = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbxSataPreEmphasis = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel = new System.Windows.Forms.ComboBox();
			this.chkSasDeEmphasisEnabled = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxSasPreEmphasis = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(224, 224);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 24;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 212);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 4);
			this.panel1.TabIndex = 23;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(16, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(156, 16);
			this.label12.TabIndex = 88;
			this.label12.Text = "OOB Signal Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOobDetectThreshold.Items.AddRange(new object[] {
            "28-34 mV",
            "79-84 mV",
            "113-119 mV",
            "152-159 mV",
            "182-192 mV"});
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(192, 16);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 87;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 40);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(99, 16);
			this.label11.TabIndex = 86;
			this.label11.Text = "Equalization Level:";
			// 
			// cbxEqualizationLevel
			// 
			this.cbxEqualizationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxEqualizationLevel.Items.AddRange(new object[] {
            "0  - Off",
            "1  - Minimum",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7  - Maximum"});
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(192, 40);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 85;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 64);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 16);
			this.label9.TabIndex = 84;
			this.label9.Text = "SATA Tx Drive Level:";
			// 
			// cbxSataDriveLevel
			// 
			this.cbxSataDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataDriveLevel.Items.AddRange(new object[] {
            "Min - (420mV)",
            "1 - (500mV)     ",
            "2 - (500mV)",
            "3 - (620mV)",
            "4 - (620mV)",
            "5 - (740mV)",
            "6 - (740mV)",
            "Max - (920mV)"});
			this.cbxSataDriveLevel.Location = new System.Drawing.Point(192, 64);
			this.cbxSataDriveLevel.Name = "cbxSataDriveLevel";
			this.cbxSataDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel.TabIndex = 83;
			// 
			// chkSataDeEmphasisEnabled
			// 
			this.chkSataDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSataDeEmphasisEnabled.Location = new System.Drawing.Point(16, 160);
			this.chkSataDeEmphasisEnabled.Name = "chkSataDeEmphasisEnabled";
			this.chkSataDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSataDeEmphasisEnabled.TabIndex = 82;
			this.chkSataDeEmphasisEnabled.Text = "SATA De-Emphasis Enabled";
			this.chkSataDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 112);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(111, 16);
			this.label10.TabIndex = 81;
			this.label10.Text = "SATA Pre-Emphasis:";
			// 
			// cbxSataPreEmphasis
			// 
			this.cbxSataPreEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataPreEmphasis.Items.AddRange(new object[] {
            "Off",
            "L1",
            "L2",
            "L3",
            "L4"});
			this.cbxSataPreEmphasis.Location = new System.Drawing.Point(192, 112);
			this.cbxSataPreEmphasis.Name = "cbxSataPreEmphasis";
			this.cbxSataPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataPreEmphasis.TabIndex = 80;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(105, 16);
			this.label8.TabIndex = 79;
			this.label8.Text = "SAS Tx Drive Level:";
			// 
			// cbxSasDriveLevel
			// 
			this.cbxSasDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasDriveLevel.Items.AddRange(new object[] {
            "Min - (420mV)",
            "1 - (500mV)     ",
            "2 - (500mV)",
            "3 - (620mV)",
            "4 - (620mV)",
            "5 - (740mV)",
            "6 - (740mV)",
            "Max - (920mV)"});
			this.cbxSasDriveLevel.Location = new System.Drawing.Point(192, 88);
			this.cbxSasDriveLevel.Name = "cbxSasDriveLevel";
			this.cbxSasDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel.TabIndex = 78;
			// 
			// chkSasDeEmphasisEnabled
			// 
			this.chkSasDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSasDeEmphasisEnabled.Location = new System.Drawing.Point(16, 184);
			this.chkSasDeEmphasisEnabled.Name = "chkSasDeEmphasisEnabled";
			this.chkSasDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSasDeEmphasisEnabled.TabIndex = 77;
			this.chkSasDeEmphasisEnabled.Text = "SAS De-Emphasis Enabled";
			this.chkSasDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 136);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 76;
			this.label7.Text = "SAS Pre-Emphasis:";
			// 
			// cbxSasPreEmphasis
			// 
			this.cbxSasPreEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasPreEmphasis.Items.AddRange(new object[] {
            "Off",
            "L1",
            "L2",
            "L3",
            "L4"});
			this.cbxSasPreEmphasis.Location = new System.Drawing.Point(192, 136);
			this.cbxSasPreEmphasis.Name = "cbxSasPreEmphasis";
			this.cbxSasPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasPreEmphasis.TabIndex = 75;
			// 
			// frm7150SignalLevel
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 255);
			this.ControlBox = false;
			this.Controls.Add(this.label12);
			this.Controls.Add(this.cbxOobDetectThreshold);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.cbxEqualizationLevel);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cbxSataDriveLevel);
			this.Controls.Add(this.chkSataDeEmphasisEnabled);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.cbxSataPreEmphasis);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cbxSasDriveLevel);
			this.Controls.Add(this.chkSasDeEmphasisEnabled);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cbxSasPreEmphasis);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm7150SignalLevel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " 7150 Family SERDES Signal Levels";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets Configuration 1 Register integer
		/// </summary>
		public uint Configuration1Register 
		{
			// Recomputed from the controls on every read, so it reflects the user's edits and
			// holds no stored copy of the value that was last assigned.
			get
			{
				return Get7150Configuration1RegisterControls();
			}
			// Only updates the controls, so any bits of the assigned value outside the decoded
			// fields are not kept and are absent when the property is read again.
			set
			{
				Set7150Configuration1RegisterControls(value);
			}
		}


		/// <summary>
		/// Computes the value of the Configuration 1 register based on controls
		/// </summary>
		private uint Get7150Configuration1RegisterControls()
		{
			// Starting from zero means every bit not written by the fields below comes back
			// cleared.
			uint regVal = 0;

			// The threshold list has five entries, but the field encodes them as 0 for the first
			// item and 4 to 7 for the rest; for example, index 2 ("113-119 mV") ORs 5 into the
			// field, while index 0 matches no case and leaves the field at 0.
			switch (cbxOobDetectThreshold.SelectedIndex)
			{
				case 1:
					regVal |= (uint)4 << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 2:
					regVal |= (uint)5 << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 3:
					regVal |= (uint)6 << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 4:
					regVal |= (uint)7 << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
			}
			// Equalization and both drive levels store the list index itself, so each of their
			// eight entries maps to a field value from 0 to 7.
			regVal |= (uint)(cbxEqualizationLevel.SelectedIndex << Configuration1RegisterData.shift7150EqualizationLevel);
			regVal |= (uint)(cbxSataDriveLevel.SelectedIndex << Configuration1RegisterData.shift7150SataDriveLevel);
			regVal |= (uint)(cbxSasDriveLevel.SelectedIndex << Configuration1RegisterData.shift7150SasDriveLevel);
			// Both pre-emphasis fields use the same scheme as the threshold: Off leaves 0, and L1
			// to L4 become 4 to 7.
			switch (cbxSataPreEmphasis.SelectedIndex)
			{
				case 1:
					regVal |= (uint)4 << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 2:
					regVal |= (uint)5 << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 3:
					regVal |= (uint)6 << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 4:
					regVal |= (uint)7 << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
			}
			switch (cbxSasPreEmphasis.SelectedIndex)
			{
				case 1:
					regVal |= (uint)4 << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 2:
					regVal |= (uint)5 << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 3:
					regVal |= (uint)6 << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 4:
					regVal |= (uint)7 << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
			}
			// Each checked box ORs its whole mask into the value.
			if (chkSataDeEmphasisEnabled.Checked)
				regVal |= Configuration1RegisterData.mask7150SataDeEmphasisEnabled;
			if (chkSasDeEmphasisEnabled.Checked)
				regVal |= Configuration1RegisterData.mask7150SasDeEmphasisEnabled;

			return regVal;
		}


		/// <summary>
		/// Sets up the controls based on the value of the Configuration 1 register
		/// </summary>
		private void Set7150Configuration1RegisterControls(uint value)
		{
			// Decodes the threshold field back to a list index. Field values 0 to 3 all select the
			// first entry, so a register holding 2 is shown as the first threshold and is written
			// back as 0 by the getter. Values 4 to 7 select indices 1 to 4.
			switch ((value >> Configuration1RegisterData.shift7150OobDetectThreshold & Configuration1RegisterData.mask3Bits))
			{
				case 0:
					cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 1:
					cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 2:
					cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 3:
					cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 4:
					cbxOobDetectThreshold.SelectedIndex = 1;
					break;
				case 5:
					cbxOobDetectThreshold.SelectedIndex = 2;
					break;
				case 6:
					cbxOobDetectThreshold.SelectedIndex = 3;
					break;
				case 7:
					cbxOobDetectThreshold.SelectedIndex = 4;
					break;
			}
			// These direct fields are the inverse of the getter: the masked field value becomes
			// the selected index unchanged.
			cbxEqualizationLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7150EqualizationLevel) & 
				Configuration1RegisterData.mask3Bits);
			cbxSataDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7150SataDriveLevel) & 
				Configuration1RegisterData.mask3Bits);
			cbxSasDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7150SasDriveLevel) & 
				Configuration1RegisterData.mask3Bits);
			// Same collapse as the threshold: field values 0 to 3 show Off, and 4 to 7 show L1 to
			// L4.
			switch ((value >> Configuration1RegisterData.shift7150SataPreEmphasis & Configuration1RegisterData.mask3Bits))
			{
				case 0:
					cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 1:
					cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 2:
					cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 3:
					cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 4:
					cbxSataPreEmphasis.SelectedIndex = 1;
					break;
				case 5:
					cbxSataPreEmphasis.SelectedIndex = 2;
					break;
				case 6:
					cbxSataPreEmphasis.SelectedIndex = 3;
					break;
				case 7:
					cbxSataPreEmphasis.SelectedIndex = 4;
					break;
			}
			switch ((value >> Configuration1RegisterData.shift7150SasPreEmphasis & Configuration1RegisterData.mask3Bits))
			{
				case 0:
					cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 1:
					cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 2:
					cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 3:
					cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 4:
					cbxSasPreEmphasis.SelectedIndex = 1;
					break;
				case 5:
					cbxSasPreEmphasis.SelectedIndex = 2;
					break;
				case 6:
					cbxSasPreEmphasis.SelectedIndex = 3;
					break;
				case 7:
					cbxSasPreEmphasis.SelectedIndex = 4;
					break;
			}
			// A box is checked only when every bit of its mask is set in the value, not just some
			// of those bits.
			chkSataDeEmphasisEnabled.Checked =
				(value & Configuration1RegisterData.mask7150SataDeEmphasisEnabled) == Configuration1RegisterData.mask7150SataDeEmphasisEnabled;
			chkSasDeEmphasisEnabled.Checked =
				(value & Configuration1RegisterData.mask7150SasDeEmphasisEnabled) == Configuration1RegisterData.mask7150SasDeEmphasisEnabled;
		}
	}
}
