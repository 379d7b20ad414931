/*
 * A modal dialog where the user picks PHYs and zones and edits the standard and Configuration 1
 * settings for a 7154 family expander. The PHY list stays empty until PhyCount fills it, and the
 * properties copy values into the controls and back out again. Configuration1Register packs the
 * selected item index of each register combo box into one word, and unpacks a word into those
 * indexes, using the shifts and masks from Configuration1RegisterData. The Closing handler keeps
 * an OK close from going through until at least one PHY and one zone are checked. The selectAll
 * field carries the toggle state of the Select All button from one click to the next.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Dialog for configuring one or more 7154 family PHYs.
	/// </summary>
	public class frm7154PhyConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckedListBox clbPhys;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbxProgrammedMaximumPhysicalLinkRate;
		private System.Windows.Forms.ComboBox cbxProgrammedMinimumPhysicalLinkRate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbxRoutingAttribute;
		private System.Windows.Forms.NumericUpDown numPartialPathwayTimeout;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.CheckBox chkResetAllErrorCounters;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxOobDetectThreshold;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbxEqualizationLevel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbxSataOperationalDriveLevel;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cbxSataOobDriveLevel;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbxSasOperationalDriveLevel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cbxSasOobDriveLevel;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cbxSataDeEmphasis;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbxSasDeEmphasis;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckedListBox clbZones;
		private System.Windows.Forms.CheckBox chkRxInvert;
		private System.Windows.Forms.CheckBox chkTxInvert;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Value that the next Select All click applies to every PHY; it flips after each click and
		/// sets the button's caption.
		/// </summary>
		private bool			selectAll = true;

		public frm7154PhyConfig()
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
			// Owned components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.clbPhys = new System.Windows.Forms.CheckedListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.clbZones = new System.Windows.Forms.CheckedListBox();
			this.chkResetAllErrorCounters = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbxSataOperationalDriveLevel = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbxSataOobDriveLevel = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbxSasOperationalDriveLevel = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbxSasOobDriveLevel = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cbxSataDeEmphasis = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cbxSasDeEmphasis = new System.Windows.Forms.ComboBox();
			this.cbxProgrammedMaximumPhysicalLinkRate = new System.Windows.Forms.ComboBox();
			this.cbxProgrammedMinimumPhysicalLinkRate = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cbxRoutingAttribute = new System.Windows.Forms.ComboBox();
			this.numPartialPathwayTimeout = new System.Windows.Forms.NumericUpDown();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.chkRxInvert = new System.Windows.Forms.CheckBox();
			this.chkTxInvert = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 496);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(456, 4);
			this.panel1.TabIndex = 15;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(384, 504);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 16;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(304, 504);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "&Cancel";
			// 
			// clbPhys
			// 
			this.clbPhys.BackColor = System.Drawing.SystemColors.Control;
			this.clbPhys.CheckOnClick = true;
			this.clbPhys.ColumnWidth = 50;
			this.clbPhys.Location = new System.Drawing.Point(16, 32);
			this.clbPhys.MultiColumn = true;
			this.clbPhys.Name = "clbPhys";
			this.clbPhys.Size = new System.Drawing.Size(104, 349);
			this.clbPhys.TabIndex = 41;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 16);
			this.label3.TabIndex = 42;
			this.label3.Text = "Select PHY(s):";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkTxInvert);
			this.groupBox1.Controls.Add(this.chkRxInvert);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.clbZones);
			this.groupBox1.Controls.Add(this.chkResetAllErrorCounters);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.cbxOobDetectThreshold);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.cbxEqualizationLevel);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cbxSataOperationalDriveLevel);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cbxSataOobDriveLevel);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.cbxSasOperationalDriveLevel);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cbxSasOobDriveLevel);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.cbxSataDeEmphasis);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.cbxSasDeEmphasis);
			this.groupBox1.Controls.Add(this.cbxProgrammedMaximumPhysicalLinkRate);
			this.groupBox1.Controls.Add(this.cbxProgrammedMinimumPhysicalLinkRate);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cbxRoutingAttribute);
			this.groupBox1.Controls.Add(this.numPartialPathwayTimeout);
			this.groupBox1.Controls.Add(this.chkEnabled);
			this.groupBox1.Location = new System.Drawing.Point(128, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 464);
			this.groupBox1.TabIndex = 43;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Standard Configuration ";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(24, 360);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(39, 16);
			this.label6.TabIndex = 75;
			this.label6.Text = "Zones:";
			// 
			// clbZones
			// 
			this.clbZones.BackColor = System.Drawing.SystemColors.Control;
			this.clbZones.CheckOnClick = true;
			this.clbZones.ColumnWidth = 32;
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
			this.clbZones.Location = new System.Drawing.Point(24, 376);
			this.clbZones.MultiColumn = true;
			this.clbZones.Name = "clbZones";
			this.clbZones.Size = new System.Drawing.Size(296, 19);
			this.clbZones.TabIndex = 76;
			// 
			// chkResetAllErrorCounters
			// 
			this.chkResetAllErrorCounters.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkResetAllErrorCounters.Location = new System.Drawing.Point(24, 336);
			this.chkResetAllErrorCounters.Name = "chkResetAllErrorCounters";
			this.chkResetAllErrorCounters.Size = new System.Drawing.Size(190, 24);
			this.chkResetAllErrorCounters.TabIndex = 74;
			this.chkResetAllErrorCounters.Text = "Reset All Error Counters";
			this.chkResetAllErrorCounters.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 146);
			this.label7.Name = "label7";
			this.label7.TabIndex = 58;
			this.label7.Text = "OOB Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOobDetectThreshold.Items.AddRange(new object[] {
				"45 mV",
				"67 mV",
				"80 mV",
				"100 mV"});
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(200, 144);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 59;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(24, 170);
			this.label8.Name = "label8";
			this.label8.TabIndex = 60;
			this.label8.Text = "Equalization Level:";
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
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(200, 168);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 61;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(24, 194);
			this.label9.Name = "label9";
			this.label9.TabIndex = 62;
			this.label9.Text = "SATA Tx Operational Drive Level:";
			// 
			// cbxSataOperationalDriveLevel
			// 
			this.cbxSataOperationalDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataOperationalDriveLevel.Items.AddRange(new object[] {
				"500-600 mV",
				"840-1028 mV",
				"1140-1438 mV",
				"Reserved"});
			this.cbxSataOperationalDriveLevel.Location = new System.Drawing.Point(200, 192);
			this.cbxSataOperationalDriveLevel.Name = "cbxSataOperationalDriveLevel";
			this.cbxSataOperationalDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSataOperationalDriveLevel.TabIndex = 63;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(24, 218);
			this.label10.Name = "label10";
			this.label10.TabIndex = 64;
			this.label10.Text = "SATA OOB Drive Level:";
			// 
			// cbxSataOobDriveLevel
			// 
			this.cbxSataOobDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSataOobDriveLevel.Items.AddRange(new object[] {
				"500-600 mV",
				"840-1028 mV",
				"1140-1438 mV",
				"Reserved"});
			this.cbxSataOobDriveLevel.Location = new System.Drawing.Point(200, 216);
			this.cbxSataOobDriveLevel.Name = "cbxSataOobDriveLevel";
			this.cbxSataOobDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSataOobDriveLevel.TabIndex = 65;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(24, 242);
			this.label11.Name = "label11";
			this.label11.TabIndex = 66;
			this.label11.Text = "SAS Tx Operational Drive Level:";
			// 
			// cbxSasOperationalDriveLevel
			// 
			this.cbxSasOperationalDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasOperationalDriveLevel.Items.AddRange(new object[] {
				"500-600 mV",
				"840-1028 mV",
				"1140-1438 mV",
				"Reserved"});
			this.cbxSasOperationalDriveLevel.Location = new System.Drawing.Point(200, 240);
			this.cbxSasOperationalDriveLevel.Name = "cbxSasOperationalDriveLevel";
			this.cbxSasOperationalDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSasOperationalDriveLevel.TabIndex = 67;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(24, 266);
			this.label12.Name = "label12";
			this.label12.TabIndex = 68;
			this.label12.Text = "SAS OOB Drive Level:";
			// 
			// cbxSasOobDriveLevel
			// 
			this.cbxSasOobDriveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasOobDriveLevel.Items.AddRange(new object[] {
				"500-600 mV",
				"840-1028 mV",
				"1140-1438 mV",
				"Reserved"});
			this.cbxSasOobDriveLevel.Location = new System.Drawing.Point(200, 264);
			this.cbxSasOobDriveLevel.Name = "cbxSasOobDriveLevel";
			this.cbxSasOobDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSasOobDriveLevel.TabIndex = 69;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(24, 290);
			this.label13.Name = "label13";
			this.label13.TabIndex = 70;
			this.label13.Text = "SATA De-Emphasis Select:";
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
			this.cbxSataDeEmphasis.Location = new System.Drawing.Point(200, 288);
			this.cbxSataDeEmphasis.Name = "cbxSataDeEmphasis";
			this.cbxSataDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDeEmphasis.TabIndex = 71;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(24, 314);
			this.label14.Name = "label14";
			this.label14.TabIndex = 72;
			this.label14.Text = "SAS De-Emphasis Select:";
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
			this.cbxSasDeEmphasis.Location = new System.Drawing.Point(200, 312);
			this.cbxSasDeEmphasis.Name = "cbxSasDeEmphasis";
			this.cbxSasDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDeEmphasis.TabIndex = 73;
			// 
			// cbxProgrammedMaximumPhysicalLinkRate
			// 
			this.cbxProgrammedMaximumPhysicalLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProgrammedMaximumPhysicalLinkRate.Items.AddRange(new object[] {
																					  "Not Programmable",
																					  "1.5 Gbps",
																					  "3.0 Gbps"});
			this.cbxProgrammedMaximumPhysicalLinkRate.Location = new System.Drawing.Point(200, 120);
			this.cbxProgrammedMaximumPhysicalLinkRate.Name = "cbxProgrammedMaximumPhysicalLinkRate";
			this.cbxProgrammedMaximumPhysicalLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxProgrammedMaximumPhysicalLinkRate.TabIndex = 57;
			// 
			// cbxProgrammedMinimumPhysicalLinkRate
			// 
			this.cbxProgrammedMinimumPhysicalLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProgrammedMinimumPhysicalLinkRate.Items.AddRange(new object[] {
																					  "Not Programmable",
																					  "1.5 Gbps",
																					  "3.0 Gbps"});
			this.cbxProgrammedMinimumPhysicalLinkRate.Location = new System.Drawing.Point(200, 96);
			this.cbxProgrammedMinimumPhysicalLinkRate.Name = "cbxProgrammedMinimumPhysicalLinkRate";
			this.cbxProgrammedMinimumPhysicalLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxProgrammedMinimumPhysicalLinkRate.TabIndex = 55;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 122);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(153, 16);
			this.label2.TabIndex = 56;
			this.label2.Text = "Maximum Physical Link Rate:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 98);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 16);
			this.label1.TabIndex = 54;
			this.label1.Text = "Minimum Physical Link Rate:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 50);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 16);
			this.label5.TabIndex = 50;
			this.label5.Text = "Routing Attribute:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(153, 16);
			this.label4.TabIndex = 52;
			this.label4.Text = "Partial Pathway Timeout (µs):";
			// 
			// cbxRoutingAttribute
			// 
			this.cbxRoutingAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRoutingAttribute.Items.AddRange(new object[] {
																	 "Direct",
																	 "Subtractive",
																	 "Table"});
			this.cbxRoutingAttribute.Location = new System.Drawing.Point(200, 48);
			this.cbxRoutingAttribute.Name = "cbxRoutingAttribute";
			this.cbxRoutingAttribute.Size = new System.Drawing.Size(112, 21);
			this.cbxRoutingAttribute.TabIndex = 51;
			// 
			// numPartialPathwayTimeout
			// 
			this.numPartialPathwayTimeout.Location = new System.Drawing.Point(200, 72);
			this.numPartialPathwayTimeout.Maximum = new System.Decimal(new int[] {
																					 15,
																					 0,
																					 0,
																					 0});
			this.numPartialPathwayTimeout.Name = "numPartialPathwayTimeout";
			this.numPartialPathwayTimeout.Size = new System.Drawing.Size(112, 20);
			this.numPartialPathwayTimeout.TabIndex = 53;
			this.numPartialPathwayTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numPartialPathwayTimeout.Value = new System.Decimal(new int[] {
																				   7,
																				   0,
																				   0,
																				   0});
			// 
			// chkEnabled
			// 
			this.chkEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkEnabled.Location = new System.Drawing.Point(24, 24);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkEnabled.TabIndex = 47;
			this.chkEnabled.Text = "PHY Enabled";
			this.chkEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(32, 392);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.TabIndex = 46;
			this.btnSelectAll.Text = "Select &All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// chkRxInvert
			// 
			this.chkRxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRxInvert.Location = new System.Drawing.Point(24, 408);
			this.chkRxInvert.Name = "chkRxInvert";
			this.chkRxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkRxInvert.TabIndex = 77;
			this.chkRxInvert.Text = "PHY Rx Invert:";
			this.chkRxInvert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// chkTxInvert
			// 
			this.chkTxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTxInvert.Location = new System.Drawing.Point(24, 432);
			this.chkTxInvert.Name = "chkTxInvert";
			this.chkTxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkTxInvert.TabIndex = 78;
			this.chkTxInvert.Text = "PHY Tx Invert:";
			this.chkTxInvert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// frm7154PhyConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(506, 537);
			this.ControlBox = false;
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.clbPhys);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm7154PhyConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "7154 Family PHY Configuration";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPhyConfig_Closing);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets/Sets the number of PHYs in the list.
		/// </summary>
		public int PhyCount
		{
			get { return clbPhys.Items.Count; }
			set 
			{
				// The list is rebuilt from scratch, so earlier checks are lost. Items are named
				// "0" to value-1, so an item's index is its PHY number. A value of zero or less
				// leaves the list empty.
				clbPhys.Items.Clear();
				for(int i = 0; i < value; i++)
					clbPhys.Items.Add(i.ToString());
			}
		}

		/// <summary>
		/// Gets the selected PHY(s).
		/// </summary>
		public int[] Phys
		{
			get 
			{
				// Checked indexes are copied in list order, and they are PHY numbers because of
				// how PhyCount names the items; with nothing checked the array is empty.
				int[] Phys = new int[clbPhys.CheckedIndices.Count];
				for(int i = 0; i < clbPhys.CheckedIndices.Count; i++)
					Phys[i] = clbPhys.CheckedIndices[i];
				return Phys;
			}
		}

		/// <summary>
		/// Gets/Sets the "PHY Enabled" state.
		/// </summary>
		public bool IsEnabled
		{
			get { return chkEnabled.Checked; }
			set { chkEnabled.Checked = value; }
		}

		/// <summary>
		/// Gets/Sets the "Programmed Minimum Physical Link Rate"
		/// </summary>
		public LinkRate ProgrammedMinimumPhysicalLinkRate
		{
			get
			{
				// Index 0 ("Not Programmable") and -1 (no selection) both give Unknown.
				switch(cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex)
				{
					case 1: return LinkRate.Rate_1_5GBPS;
					case 2: return LinkRate.Rate_3_0GBPS;
					default: return LinkRate.Unknown;
				}
			}
			set
			{
				// Unknown and any other value select index 0, so after a set-then-get an empty
				// selection reads back as Unknown.
				switch(value)
				{
					case LinkRate.Rate_1_5GBPS: cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 1; break;
					case LinkRate.Rate_3_0GBPS: cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 2; break;
					default: cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 0; break;
				}
			}
		}

		/// <summary>
		/// Gets/Sets the "Programmed Maximum Physical Link Rate"
		/// </summary>
		public LinkRate ProgrammedMaximumPhysicalLinkRate
		{
			get
			{
				// Same mapping as the minimum rate: 1 is 1.5 Gbps, 2 is 3.0 Gbps, and anything
				// else is Unknown.
				switch(cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex)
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
					case LinkRate.Rate_1_5GBPS: cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex = 1; break;
					case LinkRate.Rate_3_0GBPS: cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex = 2; break;
					default: cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex = 0; break;
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the "Partial Pathway Timeout".
		/// </summary>
		public int PartialPathwayTimeout
		{
			// The control allows 0 to 15 with no decimals, so the cast loses nothing. Setting a
			// value outside 0 to 15 throws ArgumentOutOfRangeException.
			get { return (int)numPartialPathwayTimeout.Value; }
			set { numPartialPathwayTimeout.Value = value; }
		}

		/// <summary>
		/// Gets/Sets the "Zones(s)".
		/// </summary>
		public BitArray Zones
		{
			get 
			{
				// One bit for each of the nine zone items; bit i is set when zone i is checked.
				BitArray Zones = new BitArray(9, false);
				foreach(int index in clbZones.CheckedIndices)
					Zones[index] = true;
				return Zones;
			}
			set
			{
				// Reads value[0] to value[8]; a BitArray shorter than nine bits throws, and bits
				// past the eighth are ignored.
				for(int i = 0; i < 9; i++)
					clbZones.SetItemChecked(i, value[i]);
			}
		}

		/// <summary>
		/// Gets/Sets the "Routing Attribute".
		/// </summary>
		public RoutingAttribute RoutingAttribute
		{
			get 
			{
				// With no selection (-1) this falls to Direct.
				switch(cbxRoutingAttribute.SelectedIndex)
				{
					case 1: return RoutingAttribute.Subtractive;
					case 2: return RoutingAttribute.Table;
					default: return RoutingAttribute.Direct;
				}
			}
			// The enum value is used directly as the list index, so this matches the getter only
			// while the RoutingAttribute values run 0, 1, 2 in the list's order.
			set { cbxRoutingAttribute.SelectedIndex = (int)value; }
		}

		/// <summary>
		/// Gets/Sets the Configuration 1 Register values.
		/// </summary>
		public uint Configuration1Register
		{
			// The getter packs the combo box indexes into the register word and the setter unpacks
			// a word into them; see the two helpers below.
			get { return Get7154Configuration1RegisterControls(); }
			set { Set7154Configuration1RegisterControls(value); }
		}

		/// <summary>
		/// Computes the value of the Configuration 1 register based on controls
		/// </summary>
		private uint Get7154Configuration1RegisterControls()
		{
			// Each list holds every code of its field in order, so the item index is the field value.
			uint regVal = 0;
			// Call this only when every combo box has a selection. For example, index 2 ("80 mV")
			// adds 2 << shift7154OobDetectThreshold to the word.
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
			// Each field is shifted down to bit 0 and masked to its width. Each mask fits its
			// list: 2 bits for 4 items, 3 bits for 8 items, 4 bits for 16 items, so every result
			// is a valid index. For example, a de-emphasis field of 9 selects "1:0.94".
			cbxOobDetectThreshold.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154OobDetectThreshold) & Configuration1RegisterData.mask2Bits);
			cbxEqualizationLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154EqualizationLevel) & Configuration1RegisterData.mask3Bits);
			cbxSataOperationalDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SataDriveLevel1) & Configuration1RegisterData.mask2Bits);
			cbxSataOobDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SataDriveLevel2) & Configuration1RegisterData.mask2Bits);
			cbxSasOperationalDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SasDriveLevel1) & Configuration1RegisterData.mask2Bits);
			cbxSasOobDriveLevel.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SasDriveLevel2) & Configuration1RegisterData.mask2Bits);
			cbxSataDeEmphasis.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SataDeEmphasisSelect) & Configuration1RegisterData.mask4Bits);
			cbxSasDeEmphasis.SelectedIndex = (int)((value >> Configuration1RegisterData.shift7154SasDeEmphasisSelect) & Configuration1RegisterData.mask4Bits);
		}

		/// <summary>
		/// Closing with OK is refused when no zone is picked or no PHY is picked.
		/// </summary>
		private void frmPhyConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an OK close is checked; Cancel always closes.
			if(DialogResult == DialogResult.OK)
			{
				// Both checks run, so both messages can appear in turn. Setting e.Cancel keeps the
				// dialog open with every current entry as it was.
				if(clbZones.CheckedIndices.Count == 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "At least one Zone must be selected to configure for the PHYs", 
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				if(clbPhys.CheckedIndices.Count == 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "At least one PHY must be selected to configure", 
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// The first click checks all PHYs and the next click clears them.
		/// </summary>
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			// Manual checks are not tracked. If the user unchecks some PHYs by hand, the next
			// click still applies whatever the flag holds.
			for(int i = 0; i < clbPhys.Items.Count; i++)
			{
				clbPhys.SetItemChecked(i, selectAll);
			}

			// After the first click the flag is false, so the caption reads "Deselect &All" and
			// the next click unchecks everything.
			selectAll = !selectAll;

			btnSelectAll.Text = selectAll ? "Select &All" : "Deselect &All";
		}

		/// <summary>
		/// Gets/Sets the "Reset All Error Counters".
		/// </summary>
		public bool ResetAllErrorCounters
		{
			// Mirrors the Reset All Error Counters box; the dialog only reports it and does not
			// act on it.
			get { return chkResetAllErrorCounters.Checked; }
			set { chkResetAllErrorCounters.Checked = value; }
		}

		/// <summary>
		/// Reads and writes the Rx invert box directly; the value is not checked on closing.
		/// </summary>
		public bool PhyRxInvert
		{
			get { return chkRxInvert.Checked; }
			set { chkRxInvert.Checked = value; }
		}

		/// <summary>
		/// Reads and writes the Tx invert box directly, in the same way as PhyRxInvert.
		/// </summary>
		public bool PhyTxInvert
		{
			get { return chkTxInvert.Checked; }
			set { chkTxInvert.Checked = value; }
		}
	}
}
