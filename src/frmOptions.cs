/*
 * Modal settings dialog whose values live only in its own controls and in the colour and font
 * dialogs it owns. The caller loads the properties before ShowDialog and reads them afterwards.
 * The serial-port list is reached through the public cbxComNumber field rather than a property. A
 * colour or font accepted in the sub-dialogs is already stored, and pressing Cancel here does not
 * undo it, so values should be read only after OK.
 */
namespace SASProducts
{
	/// <summary>
	/// Dialog for the program settings: serial port, CLI colour and font, sounds and tray.
	/// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The DropDownList style means only items the caller has added to the list can be chosen;
		/// free text cannot be typed.
		/// </summary>
		public System.Windows.Forms.ComboBox cbxComNumber;
		private System.Windows.Forms.Button btnCliBackColor;
		private System.Windows.Forms.Button btnCliFont;
		private System.Windows.Forms.CheckBox chkPlaySounds;
		private System.Windows.Forms.CheckBox chkHideWhenMinimized;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Sunken panel four pixels high, drawn as a separator line above the Ok and Cancel
		/// buttons.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.FontDialog fontDialog1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmOptions()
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
			this.cbxComNumber = new System.Windows.Forms.ComboBox();
			this.btnCliBackColor = new System.Windows.Forms.Button();
			this.btnCliFont = new System.Windows.Forms.Button();
			this.chkPlaySounds = new System.Windows.Forms.CheckBox();
			this.chkHideWhenMinimized = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Serial Port:";
			// 
			// cbxComNumber
			// 
			this.cbxComNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxComNumber.Location = new System.Drawing.Point(112, 12);
			this.cbxComNumber.Name = "cbxComNumber";
			this.cbxComNumber.Size = new System.Drawing.Size(136, 21);
			this.cbxComNumber.TabIndex = 1;
			// 
			// btnCliBackColor
			// 
			this.btnCliBackColor.Location = new System.Drawing.Point(8, 44);
			this.btnCliBackColor.Name = "btnCliBackColor";
			this.btnCliBackColor.Size = new System.Drawing.Size(116, 23);
			this.btnCliBackColor.TabIndex = 2;
			this.btnCliBackColor.Text = "CLI Back &Color...";
			this.btnCliBackColor.Click += new System.EventHandler(this.btnCliBackColor_Click);
			// 
			// btnCliFont
			// 
			this.btnCliFont.Location = new System.Drawing.Point(132, 44);
			this.btnCliFont.Name = "btnCliFont";
			this.btnCliFont.Size = new System.Drawing.Size(116, 23);
			this.btnCliFont.TabIndex = 3;
			this.btnCliFont.Text = "CLI &Font...";
			this.btnCliFont.Click += new System.EventHandler(this.btnCliFont_Click);
			// 
			// chkPlaySounds
			// 
			this.chkPlaySounds.Location = new System.Drawing.Point(8, 76);
			this.chkPlaySounds.Name = "chkPlaySounds";
			this.chkPlaySounds.Size = new System.Drawing.Size(240, 24);
			this.chkPlaySounds.TabIndex = 4;
			this.chkPlaySounds.Text = "&Play Sounds";
			// 
			// chkHideWhenMinimized
			// 
			this.chkHideWhenMinimized.Location = new System.Drawing.Point(8, 100);
			this.chkHideWhenMinimized.Name = "chkHideWhenMinimized";
			this.chkHideWhenMinimized.Size = new System.Drawing.Size(240, 24);
			this.chkHideWhenMinimized.TabIndex = 5;
			this.chkHideWhenMinimized.Text = "&Hide When Minimized";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(88, 144);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(168, 144);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 132);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 4);
			this.panel1.TabIndex = 8;
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(258, 175);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbxComNumber);
			this.Controls.Add(this.btnCliBackColor);
			this.Controls.Add(this.btnCliFont);
			this.Controls.Add(this.chkPlaySounds);
			this.Controls.Add(this.chkHideWhenMinimized);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);

		}
		#endregion

		// The colour and font are kept in their dialogs, which change them only when closed
		// with OK.
		private void btnCliBackColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.ShowDialog(this);
		}

		private void btnCliFont_Click(object sender, System.EventArgs e)
		{
			fontDialog1.ShowDialog(this);
		}

		/// <summary>
		/// Gets/Sets the back colour of the CLI window.
		/// </summary>
		public System.Drawing.Color CliBackColor
		{
			// If never set, ColorDialog starts with black, so the caller should assign the stored
			// colour before showing the form.
			get { return colorDialog1.Color; }
			set { colorDialog1.Color = value; }
		}

		/// <summary>
		/// Gets/Sets the font of the CLI window.
		/// </summary>
		public System.Drawing.Font CliFont
		{
			get { return fontDialog1.Font; }
			set { fontDialog1.Font = value; }
		}

		/// <summary>
		/// Gets/Sets the "Play Sounds" state.
		/// </summary>
		public bool PlaySounds
		{
			get { return chkPlaySounds.Checked; }
			set { chkPlaySounds.Checked = value; }
		}

		/// <summary>
		/// Gets/Sets the "Hide When Minimized" state.
		/// </summary>
		public bool HideWhenMinimized
		{
			get { return chkHideWhenMinimized.Checked; }
			set { chkHideWhenMinimized.Checked = value; }
		}
	}
}
