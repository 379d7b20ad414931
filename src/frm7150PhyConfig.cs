/*
 * Implements a modal dialog that picks one or more PHYs by index and edits one shared set of
 * settings to apply to all of them. The caller sets PhyCount and the property setters to load
 * values, shows the dialog, and reads the getters after it closes with OK. Most properties turn
 * combo-box indices into enum values and back. Configuration1Register packs and unpacks several
 * 3-bit fields and two flag bits using the shifts and masks in Configuration1RegisterData. The
 * Closing handler keeps the dialog open on OK until at least one PHY and one zone are checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace SASProducts
{
	/// <summary>
	/// Summary description for frm7150PhyConfig.
	/// </summary>
	public class frm7150PhyConfig : System.Windows.Forms.Form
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
		/// Value the next Select All click writes to every PHY item; it starts true, so the first
		/// click checks every item, and it flips after each click.
		/// </summary>
		private bool			selectAll = true;

		public frm7150PhyConfig()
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
			// Managed components are released only when disposing is true, meaning Dispose was
			// called directly rather than from a finalizer.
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
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cbxOobDetectThreshold);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.cbxEqualizationLevel);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cbxSataDriveLevel);
			this.groupBox1.Controls.Add(this.chkSataDeEmphasisEnabled);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cbxSataPreEmphasis);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.cbxSasDriveLevel);
			this.groupBox1.Controls.Add(this.chkSasDeEmphasisEnabled);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.cbxSasPreEmphasis);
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
			this.label6.TabIndex = 77;
			this.label6.Text = "Zones:";
			// 
			// clbZones
			// 
			this.clbZones.BackColor = System.Drawing.SystemColors.Control;
			this.clbZones.CheckOnClick = true;
			this.clbZones.ColumnWidth = 54;
			this.clbZones.Items.AddRange(new object[] {
														  "0",
														  "1",
														  "2",
														  "3"});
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
			this.chkResetAllErrorCounters.TabIndex = 75;
			this.chkResetAllErrorCounters.Text = "Reset All Error Counters";
			this.chkResetAllErrorCounters.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(24, 146);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(156, 16);
			this.label12.TabIndex = 74;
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
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(200, 144);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 73;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(24, 170);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(99, 16);
			this.label11.TabIndex = 72;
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
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(200, 168);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 71;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(24, 194);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 16);
			this.label9.TabIndex = 70;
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
			this.cbxSataDriveLevel.Location = new System.Drawing.Point(200, 192);
			this.cbxSataDriveLevel.Name = "cbxSataDriveLevel";
			this.cbxSataDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel.TabIndex = 69;
			// 
			// chkSataDeEmphasisEnabled
			// 
			this.chkSataDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSataDeEmphasisEnabled.Location = new System.Drawing.Point(24, 288);
			this.chkSataDeEmphasisEnabled.Name = "chkSataDeEmphasisEnabled";
			this.chkSataDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSataDeEmphasisEnabled.TabIndex = 68;
			this.chkSataDeEmphasisEnabled.Text = "SATA De-Emphasis Enabled";
			this.chkSataDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(24, 242);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(111, 16);
			this.label10.TabIndex = 67;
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
			this.cbxSataPreEmphasis.Location = new System.Drawing.Point(200, 240);
			this.cbxSataPreEmphasis.Name = "cbxSataPreEmphasis";
			this.cbxSataPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataPreEmphasis.TabIndex = 66;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(24, 218);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(105, 16);
			this.label8.TabIndex = 65;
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
			this.cbxSasDriveLevel.Location = new System.Drawing.Point(200, 216);
			this.cbxSasDriveLevel.Name = "cbxSasDriveLevel";
			this.cbxSasDriveLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel.TabIndex = 64;
			// 
			// chkSasDeEmphasisEnabled
			// 
			this.chkSasDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSasDeEmphasisEnabled.Location = new System.Drawing.Point(24, 312);
			this.chkSasDeEmphasisEnabled.Name = "chkSasDeEmphasisEnabled";
			this.chkSasDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSasDeEmphasisEnabled.TabIndex = 63;
			this.chkSasDeEmphasisEnabled.Text = "SAS De-Emphasis Enabled";
			this.chkSasDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 266);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 62;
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
			this.cbxSasPreEmphasis.Location = new System.Drawing.Point(200, 264);
			this.cbxSasPreEmphasis.Name = "cbxSasPreEmphasis";
			this.cbxSasPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasPreEmphasis.TabIndex = 61;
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
			this.cbxProgrammedMinimumPhysicalLinkRate.TabIndex = 56;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 122);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(153, 16);
			this.label2.TabIndex = 55;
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
			this.label4.TabIndex = 48;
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
			this.numPartialPathwayTimeout.TabIndex = 49;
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
			this.btnSelectAll.Tag = "0";
			this.btnSelectAll.Text = "Select &All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// chkRxInvert
			// 
			this.chkRxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRxInvert.Location = new System.Drawing.Point(24, 408);
			this.chkRxInvert.Name = "chkRxInvert";
			this.chkRxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkRxInvert.TabIndex = 78;
			this.chkRxInvert.Text = "PHY Rx Invert:";
			this.chkRxInvert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// chkTxInvert
			// 
			this.chkTxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTxInvert.Location = new System.Drawing.Point(24, 432);
			this.chkTxInvert.Name = "chkTxInvert";
			this.chkTxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkTxInvert.TabIndex = 79;
			this.chkTxInvert.Text = "PHY Tx Invert:";
			this.chkTxInvert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// frm7150PhyConfig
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
			this.Name = "frm7150PhyConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "7150 Family PHY Configuration";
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
				// Clearing first means every existing check mark is lost; items become "0" to
				// value-1, so a value of 4 gives "0","1","2","3", and a value of zero or less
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
				// CheckedIndices is in ascending item order, and item i is PHY i, so checking
				// items 3 and 1 returns {1, 3}; with nothing checked the array is empty.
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
				// Index 0 ("Not Programmable") and -1 (nothing selected yet) both fall to Unknown.
				switch(cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex)
				{
					case 1: return LinkRate.Rate_1_5GBPS;
					case 2: return LinkRate.Rate_3_0GBPS;
					default: return LinkRate.Unknown;
				}
			}
			set
			{
				// Any value other than the two rates, Unknown included, selects "Not
				// Programmable".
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
				// Same mapping as the minimum rate: index 0 and -1 both give Unknown.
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
			// Value is a decimal limited to 0–15 by the designer, so the cast is exact; a setter
			// value outside that range makes NumericUpDown throw ArgumentOutOfRangeException.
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
				// The array has 9 bits but the list has only four zones, so bits 4–8 are always
				// false; checking zones 0 and 2 sets just bits 0 and 2.
				BitArray Zones = new BitArray(9, false);
				foreach(int index in clbZones.CheckedIndices)
					Zones[index] = true;
				return Zones;
			}
			set
			{
				// The loop stops at the item count, so only the first four bits are read, and the
				// incoming array must hold at least that many bits or its indexer throws.
				for(int i = 0; i < 9 && i < clbZones.Items.Count; i++)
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
				// Both -1 and 0 give Direct.
				switch(cbxRoutingAttribute.SelectedIndex)
				{
					case 1: return RoutingAttribute.Subtractive;
					case 2: return RoutingAttribute.Table;
					default: return RoutingAttribute.Direct;
				}
			}
			// The enum is cast straight to an index, which depends on RoutingAttribute's numeric
			// values matching the list order Direct, Subtractive, Table.
			set { cbxRoutingAttribute.SelectedIndex = (int)value; }
		}

		/// <summary>
		/// Gets/Sets the Configuration 1 Register values.
		/// </summary>
		public uint Configuration1Register
		{
			// Both directions go through the private helpers below, which treat the register as
			// bit fields placed by Configuration1RegisterData shifts.
			get { return Get7150Configuration1RegisterControls(); }
			set { Set7150Configuration1RegisterControls(value); }
		}

		/// <summary>
		/// Gets the Configuration 1 Register values in the controls.
		/// </summary>
		private uint Get7150Configuration1RegisterControls()
		{
			uint regVal = 0;
			// List indices 1–4 are written as field codes 4–7, so "113-119 mV" (index 2) becomes 5
			// shifted into place; index 0 writes nothing and leaves the field at 0.
			switch(cbxOobDetectThreshold.SelectedIndex)
			{
				case 1: regVal |= 4u << Configuration1RegisterData.shift7150OobDetectThreshold; break;
				case 2: regVal |= 5u << Configuration1RegisterData.shift7150OobDetectThreshold; break;
				case 3: regVal |= 6u << Configuration1RegisterData.shift7150OobDetectThreshold; break;
				case 4: regVal |= 7u << Configuration1RegisterData.shift7150OobDetectThreshold; break;
			}
			// These lists have eight entries, so the index itself (0–7) fits the 3-bit field; "5 -
			// (740mV)" is written as 5.
			regVal |= ((uint)cbxEqualizationLevel.SelectedIndex) << Configuration1RegisterData.shift7150EqualizationLevel;
			regVal |= ((uint)cbxSataDriveLevel.SelectedIndex) << Configuration1RegisterData.shift7150SataDriveLevel;
			regVal |= ((uint)cbxSasDriveLevel.SelectedIndex) << Configuration1RegisterData.shift7150SasDriveLevel;
			// Pre-emphasis uses the same 4–7 code scheme as the OOB threshold: "Off" leaves 0 and
			// L1–L4 become 4–7.
			switch(cbxSataPreEmphasis.SelectedIndex)
			{
				case 1: regVal |= 4u << Configuration1RegisterData.shift7150SataPreEmphasis; break;
				case 2: regVal |= 5u << Configuration1RegisterData.shift7150SataPreEmphasis; break;
				case 3: regVal |= 6u << Configuration1RegisterData.shift7150SataPreEmphasis; break;
				case 4: regVal |= 7u << Configuration1RegisterData.shift7150SataPreEmphasis; break;
			}
			switch(cbxSasPreEmphasis.SelectedIndex)
			{
				case 1: regVal |= 4u << Configuration1RegisterData.shift7150SasPreEmphasis; break;
				case 2: regVal |= 5u << Configuration1RegisterData.shift7150SasPreEmphasis; break;
				case 3: regVal |= 6u << Configuration1RegisterData.shift7150SasPreEmphasis; break;
				case 4: regVal |= 7u << Configuration1RegisterData.shift7150SasPreEmphasis; break;
			}
			// Each De-Emphasis check box sets its whole mask; unchecked leaves those bits 0.
			if(chkSataDeEmphasisEnabled.Checked)
				regVal |= Configuration1RegisterData.mask7150SataDeEmphasisEnabled;
			if(chkSasDeEmphasisEnabled.Checked) 
				regVal |= Configuration1RegisterData.mask7150SasDeEmphasisEnabled;
			// Any bit not covered by these fields stays 0 in the result.
			return regVal;
		}

		/// <summary>
		/// Sets the Configuration 1 Register values in the controls.
		/// </summary>
		private void Set7150Configuration1RegisterControls(uint value)
		{
			// Field codes 0–3 all show index 0 and 4–7 map to 1–4, so reading a field of 2 and
			// writing it back yields 0.
			switch((value >> Configuration1RegisterData.shift7150OobDetectThreshold) & Configuration1RegisterData.mask3Bits)
			{
				case 0: cbxOobDetectThreshold.SelectedIndex = 0; break;
				case 1: cbxOobDetectThreshold.SelectedIndex = 0; break;
				case 2: cbxOobDetectThreshold.SelectedIndex = 0; break;
				case 3: cbxOobDetectThreshold.SelectedIndex = 0; break;
				case 4: cbxOobDetectThreshold.SelectedIndex = 1; break;
				case 5: cbxOobDetectThreshold.SelectedIndex = 2; break;
				case 6: cbxOobDetectThreshold.SelectedIndex = 3; break;
				case 7: cbxOobDetectThreshold.SelectedIndex = 4; break;
			}
			// Masking to 3 bits yields 0–7, which always matches one of the eight list entries; a
			// field of 5 selects "5 - (740mV)".
			cbxEqualizationLevel.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7150EqualizationLevel) & (int)Configuration1RegisterData.mask3Bits;
			cbxSataDriveLevel.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7150SataDriveLevel) & (int)Configuration1RegisterData.mask3Bits;
			cbxSasDriveLevel.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7150SasDriveLevel) & (int)Configuration1RegisterData.mask3Bits;
			// Same 0–3 → 0, 4–7 → 1–4 mapping as the OOB threshold.
			switch((value >> Configuration1RegisterData.shift7150SataPreEmphasis) & Configuration1RegisterData.mask3Bits)
			{
				case 0: cbxSataPreEmphasis.SelectedIndex = 0; break;
				case 1: cbxSataPreEmphasis.SelectedIndex = 0; break;
				case 2: cbxSataPreEmphasis.SelectedIndex = 0; break;
				case 3: cbxSataPreEmphasis.SelectedIndex = 0; break;
				case 4: cbxSataPreEmphasis.SelectedIndex = 1; break;
				case 5: cbxSataPreEmphasis.SelectedIndex = 2; break;
				case 6: cbxSataPreEmphasis.SelectedIndex = 3; break;
				case 7: cbxSataPreEmphasis.SelectedIndex = 4; break;
			}
			switch((value >> Configuration1RegisterData.shift7150SasPreEmphasis) & Configuration1RegisterData.mask3Bits)
			{
				case 0: cbxSasPreEmphasis.SelectedIndex = 0; break;
				case 1: cbxSasPreEmphasis.SelectedIndex = 0; break;
				case 2: cbxSasPreEmphasis.SelectedIndex = 0; break;
				case 3: cbxSasPreEmphasis.SelectedIndex = 0; break;
				case 4: cbxSasPreEmphasis.SelectedIndex = 1; break;
				case 5: cbxSasPreEmphasis.SelectedIndex = 2; break;
				case 6: cbxSasPreEmphasis.SelectedIndex = 3; break;
				case 7: cbxSasPreEmphasis.SelectedIndex = 4; break;
			}
			// The check box is set only when every bit of the mask is 1 in the value.
			if((value & Configuration1RegisterData.mask7150SataDeEmphasisEnabled) == Configuration1RegisterData.mask7150SataDeEmphasisEnabled)
				chkSataDeEmphasisEnabled.Checked = true;
			else
				chkSataDeEmphasisEnabled.Checked = false;
			if((value & Configuration1RegisterData.mask7150SasDeEmphasisEnabled) == Configuration1RegisterData.mask7150SasDeEmphasisEnabled)
				chkSasDeEmphasisEnabled.Checked = true;
			else
				chkSasDeEmphasisEnabled.Checked = false;

		}
		private void frmPhyConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an OK close is checked; Cancel closes without validation.
			if(DialogResult == DialogResult.OK)
			{
				// Both checks run, so with no zone and no PHY checked both messages appear in
				// turn; either one setting Cancel keeps the dialog open.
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

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			// Writes the current toggle state to every item whatever their present checks, so
			// after checking all items by hand the button still reads "Select All" and its click
			// changes nothing visible.
			for(int i = 0; i < clbPhys.Items.Count; i++)
			{
				clbPhys.SetItemChecked(i, selectAll);
			}

			// Flipping after the loop makes the next click do the opposite, and the label below
			// then names that next action.
			selectAll = !selectAll;

			btnSelectAll.Text = selectAll ? "Select &All" : "Deselect &All";
		}

		/// <summary>
		/// Gets/Sets the "Reset All Error Counters".
		/// </summary>
		public bool ResetAllErrorCounters
		{
			// Plain pass-through to its check box; it is not part of Configuration1Register.
			get { return chkResetAllErrorCounters.Checked; }
			set { chkResetAllErrorCounters.Checked = value; }
		}

		/// <summary>
		/// PhyRxInvert and PhyTxInvert only mirror their check boxes and are kept apart from
		/// Configuration1Register, so the caller must load and read them separately.
		/// </summary>
		public bool PhyRxInvert
		{
			get { return chkRxInvert.Checked; }
			set { chkRxInvert.Checked = value; }
		}

		public bool PhyTxInvert
		{
			get { return chkTxInvert.Checked; }
			set { chkTxInvert.Checked = value; }
		}
	}
}
