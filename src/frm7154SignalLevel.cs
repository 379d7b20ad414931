/*
 * Edits the SERDES fields of a 7154 Configuration 1 register through eight drop-down lists, one
 * per field. Assigning Configuration1Register unpacks the value with the shifts and masks of
 * Configuration1RegisterData. In each list it selects the item whose index equals that field.
 * Reading the property packs the selected indexes back at the same shifts. A caller sets the
 * property, shows the dialog and reads the property back when it returns OK, so every list has a
 * selection before it is packed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for editing the 7154 family SERDES signal levels.
	/// </summary>
	public class frm7154SignalLevel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Every list is a DropDownList, so only listed entries can be picked and each entry's
		/// position is its field code.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxOobDetectThreshold;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbxEqualizationLevel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxSataOperationalDriveLevel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbxSataOobDriveLevel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxSasOperationalDriveLevel;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cbxSasOobDriveLevel;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// The de-emphasis lists hold sixteen entries to match a 4-bit field, as two runs of eight,
		/// the second run starting at index 8.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxSataDeEmphasis;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbxSasDeEmphasis;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frm7154SignalLevel()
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
			// Only the designer container is disposed here; the controls added to the form are
			// released by base.Dispose.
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxSataOperationalDriveLevel = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbxSataOobDriveLevel = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cbxSasOperationalDriveLevel = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbxSasOobDriveLevel = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxSataDeEmphasis = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbxSasDeEmphasis = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(224, 224);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 17;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 212);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 4);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "OOB Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOobDetectThreshold.Items.AddRange(new object[] {
            "45 mV",
            "67 mV",
            "80 mV",
            "100 mV"});
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(192, 16);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.TabIndex = 3;
			this.label2.Text = "Equalization Level:";
			// 
			// cbxEqualizationLevel
			// 
			this.cbxEqualizationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxEqualizationLevel.Items.AddRange(new object[] {
            "0 - Min",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7 - Max"});
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(192, 40);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 64);
			this.label3.Name = "label3";
			this.label3.TabIndex = 5;
			this.label3.Text = "SATA Tx Operational Drive Level:";
			// 
			// cbxSataOperationalDriveLevel
			// 
			this.cbxSataOperationalDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataOperationalDriveLevel.Items.AddRange(new object[] {
            "500-600 mV",
            "840-1028 mV",
            "1140-1438 mV",
            "Reserved"});
			this.cbxSataOperationalDriveLevel.Location = new System.Drawing.Point(192, 64);
			this.cbxSataOperationalDriveLevel.Name = "cbxSataOperationalDriveLevel";
			this.cbxSataOperationalDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSataOperationalDriveLevel.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 88);
			this.label4.Name = "label4";
			this.label4.TabIndex = 7;
			this.label4.Text = "SATA OOB Drive Level:";
			// 
			// cbxSataOobDriveLevel
			// 
			this.cbxSataOobDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataOobDriveLevel.Items.AddRange(new object[] {
            "500-600 mV",
            "840-1028 mV",
            "1140-1438 mV",
            "Reserved"});
			this.cbxSataOobDriveLevel.Location = new System.Drawing.Point(192, 88);
			this.cbxSataOobDriveLevel.Name = "cbxSataOobDriveLevel";
			this.cbxSataOobDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSataOobDriveLevel.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 112);
			this.label5.Name = "label5";
			this.label5.TabIndex = 9;
			this.label5.Text = "SAS Tx Operational Drive Level:";
			// 
			// cbxSasOperationalDriveLevel
			// 
			this.cbxSasOperationalDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasOperationalDriveLevel.Items.AddRange(new object[] {
            "500-600 mV",
            "840-1028 mV",
            "1140-1438 mV",
            "Reserved"});
			this.cbxSasOperationalDriveLevel.Location = new System.Drawing.Point(192, 112);
			this.cbxSasOperationalDriveLevel.Name = "cbxSasOperationalDriveLevel";
			this.cbxSasOperationalDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSasOperationalDriveLevel.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 136);
			this.label6.Name = "label6";
			this.label6.TabIndex = 11;
			this.label6.Text = "SAS OOB Drive Level:";
			// 
			// cbxSasOobDriveLevel
			// 
			this.cbxSasOobDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasOobDriveLevel.Items.AddRange(new object[] {
            "500-600 mV",
            "840-1028 mV",
            "1140-1438 mV",
            "Reserved"});
			this.cbxSasOobDriveLevel.Location = new System.Drawing.Point(192, 136);
			this.cbxSasOobDriveLevel.Name = "cbxSasOobDriveLevel";
			this.cbxSasOobDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSasOobDriveLevel.TabIndex = 12;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 160);
			this.label7.Name = "label7";
			this.label7.TabIndex = 13;
			this.label7.Text = "SATA De-Emphasis Select:";
			// 
			// cbxSataDeEmphasis
			// 
			this.cbxSataDeEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataDeEmphasis.Items.AddRange(new object[] {
            "1:1 (Off)",
            "1:0.88",
            "1:0.75",
            "1:0.62",
            "1:0.50",
            "Disabled",
            "Disabled",
            "Reserved",
            "1:1 (Off)",
            "1:0.94",
            "1:0.81",
            "1:0.68",
            "1:0.55",
            "Disabled",
            "Disabled",
            "Reserved"});
			this.cbxSataDeEmphasis.Location = new System.Drawing.Point(192, 160);
			this.cbxSataDeEmphasis.Name = "cbxSataDeEmphasis";
			this.cbxSataDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDeEmphasis.TabIndex = 14;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 184);
			this.label8.Name = "label8";
			this.label8.TabIndex = 15;
			this.label8.Text = "SAS De-Emphasis Select:";
			// 
			// cbxSasDeEmphasis
			// 
			this.cbxSasDeEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasDeEmphasis.Items.AddRange(new object[] {
            "1:1 (Off)",
            "1:0.88",
            "1:0.75",
            "1:0.62",
            "1:0.50",
            "Disabled",
            "Disabled",
            "Reserved",
            "1:1 (Off)",
            "1:0.94",
            "1:0.81",
            "1:0.68",
            "1:0.55",
            "Disabled",
            "Disabled",
            "Reserved"});
			this.cbxSasDeEmphasis.Location = new System.Drawing.Point(192, 184);
			this.cbxSasDeEmphasis.Name = "cbxSasDeEmphasis";
			this.cbxSasDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDeEmphasis.TabIndex = 16;
			// 
			// frm7154SignalLevel
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 255);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbxOobDetectThreshold);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbxEqualizationLevel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbxSataOperationalDriveLevel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cbxSataOobDriveLevel);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cbxSasOperationalDriveLevel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cbxSasOobDriveLevel);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cbxSataDeEmphasis);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cbxSasDeEmphasis);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm7154SignalLevel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " 7154 Family SERDES Signal Levels";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets Configuration 1 Register integer
		/// </summary>
		public uint Configuration1Register 
		{
			// Built afresh from the lists on every read, so it reflects whatever the user has
			// picked so far.
			get
			{
				return Get7154Configuration1RegisterControls();
			}
			// Overwrites all eight selections at once.
			set
			{
				Set7154Configuration1RegisterControls(value);
			}
		}

		/// <summary>
		/// Computes the value of the Configuration 1 register based on controls
		/// </summary>
		private uint Get7154Configuration1RegisterControls()
		{
			// Each list holds every code of its field in order, so the item index is the field value.
			uint regVal = 0;
			// Bits outside the eight fields are never set, since regVal starts at 0, so any such
			// bits in a value assigned earlier are not returned.
			regVal |= (uint)cbxOobDetectThreshold.SelectedIndex << Configuration1RegisterData.shift7154OobDetectThreshold;
			regVal |= (uint)cbxEqualizationLevel.SelectedIndex << Configuration1RegisterData.shift7154EqualizationLevel;
			regVal |= (uint)cbxSataOperationalDriveLevel.SelectedIndex << Configuration1RegisterData.shift7154SataDriveLevel1;
			regVal |= (uint)cbxSataOobDriveLevel.SelectedIndex << Configuration1RegisterData.shift7154SataDriveLevel2;
			regVal |= (uint)cbxSasOperationalDriveLevel.SelectedIndex << Configuration1RegisterData.shift7154SasDriveLevel1;
			regVal |= (uint)cbxSasOobDriveLevel.SelectedIndex << Configuration1RegisterData.shift7154SasDriveLevel2;
			regVal |= (uint)cbxSataDeEmphasis.SelectedIndex << Configuration1RegisterData.shift7154SataDeEmphasisSelect;
			regVal |= (uint)cbxSasDeEmphasis.SelectedIndex << Configuration1RegisterData.shift7154SasDeEmphasisSelect;
			return regVal;
		}

		/// <summary>
		/// Sets up the controls based on the value of the Configuration 1 register
		/// </summary>
		private void Set7154Configuration1RegisterControls(uint value)
		{
			// Each mask's width matches its list's length: 2 bits for the four-entry lists, 3 for
			// the eight equalization levels and 4 for the sixteen de-emphasis entries, so the
			// masked value is always a valid index. For example, an OOB threshold field holding
			// binary 10 selects index 2, "80 mV".
			cbxOobDetectThreshold.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154OobDetectThreshold) & Configuration1RegisterData.mask2Bits);
			cbxEqualizationLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154EqualizationLevel) & Configuration1RegisterData.mask3Bits);
			cbxSataOperationalDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SataDriveLevel1) & Configuration1RegisterData.mask2Bits);
			cbxSataOobDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SataDriveLevel2) & Configuration1RegisterData.mask2Bits);
			cbxSasOperationalDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SasDriveLevel1) & Configuration1RegisterData.mask2Bits);
			cbxSasOobDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SasDriveLevel2) & Configuration1RegisterData.mask2Bits);
			cbxSataDeEmphasis.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SataDeEmphasisSelect) & Configuration1RegisterData.mask4Bits);
			cbxSasDeEmphasis.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SasDeEmphasisSelect) & Configuration1RegisterData.mask4Bits);
		}
	}
}
