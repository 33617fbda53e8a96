/*
 * A keypad control for choosing a device area and typing an address for one device item. Setting
 * Group reads the model and stored address from m_api and calls ControlInitialize, which fills
 * ComboDeviceType and m_Tbl with the areas for that group and model. The digit, dot, clear and
 * back buttons edit EditAddress. Enter checks the input and needs UpdateData(true) to return zero
 * before it calls PerformClosed. DoDataExchange either splits the stored address into area and
 * digits for display, or joins them and round-trips the result through m_api to store it in
 * normalized form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.CANOPENS
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public class DeviceControl : DriverControl
	{
		#region FIELD
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ComboBox comboBox1;

		/// <summary>
		/// Maps a device code (int) to the area text shown in ComboDeviceType. DoDataExchange looks
		/// up the code decoded from a stored item here, and an empty table makes both load and save
		/// fail.
		/// </summary>
		public Hashtable			m_Tbl;
		private System.Windows.Forms.TextBox			EditAddress;
		private System.Windows.Forms.ComboBox			ComboDeviceType;
		private System.Windows.Forms.Button			BtnEnt;
		private System.Windows.Forms.Button			Btn0;
		private System.Windows.Forms.Button			Btn3;
		private System.Windows.Forms.Button			Btn2;
		private System.Windows.Forms.Button			Btn1;
		private System.Windows.Forms.Button			Btn6;
		private System.Windows.Forms.Button			Btn5;
		private System.Windows.Forms.Button			Btn4;
		private System.Windows.Forms.Button			Btn9;
		private System.Windows.Forms.Button			Btn8;
		private System.Windows.Forms.Button			Btn7;
		private System.Windows.Forms.Button			BtnClr;
		private System.Windows.Forms.Button			BtnBack;
		private System.Windows.Forms.Button			BtnSep;

		
		/// <summary>
		/// Set by ControlInitialize. XGK_XGR_8BIT uses hex area names such as "2000H"; every other
		/// model uses IEC prefixes.
		/// </summary>
		private CANopensDef.CANOPENS_PLC_MODEL usPLCModel;
		#endregion


		#region CONSTRUCTOR
		public DeviceControl()
		{
			InitializeComponent();
			// Starts the DG index list on its first entry so a DG save always has an index to
			// append.
			this.comboBox1.SelectedIndex = 0;
			this.ComboDeviceType.SelectedIndexChanged += new EventHandler(this.ComboDeviceType_SelectedIndexChanged);
			m_Tbl = new Hashtable();
		}
		#endregion


		#region DISPOSE
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.BtnBack = new System.Windows.Forms.Button();
			this.BtnSep = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.AccessibleDescription = resources.GetString("comboBox1.AccessibleDescription");
			this.comboBox1.AccessibleName = resources.GetString("comboBox1.AccessibleName");
			this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox1.Anchor")));
			this.comboBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox1.BackgroundImage")));
			this.comboBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox1.Dock")));
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Enabled = ((bool)(resources.GetObject("comboBox1.Enabled")));
			this.comboBox1.Font = ((System.Drawing.Font)(resources.GetObject("comboBox1.Font")));
			this.comboBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox1.ImeMode")));
			this.comboBox1.IntegralHeight = ((bool)(resources.GetObject("comboBox1.IntegralHeight")));
			this.comboBox1.ItemHeight = ((int)(resources.GetObject("comboBox1.ItemHeight")));
			this.comboBox1.Items.AddRange(new object[] {
														   resources.GetString("comboBox1.Items"),
														   resources.GetString("comboBox1.Items1"),
														   resources.GetString("comboBox1.Items2"),
														   resources.GetString("comboBox1.Items3"),
														   resources.GetString("comboBox1.Items4"),
														   resources.GetString("comboBox1.Items5"),
														   resources.GetString("comboBox1.Items6")});
			this.comboBox1.Location = ((System.Drawing.Point)(resources.GetObject("comboBox1.Location")));
			this.comboBox1.MaxDropDownItems = ((int)(resources.GetObject("comboBox1.MaxDropDownItems")));
			this.comboBox1.MaxLength = ((int)(resources.GetObject("comboBox1.MaxLength")));
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox1.RightToLeft")));
			this.comboBox1.Size = ((System.Drawing.Size)(resources.GetObject("comboBox1.Size")));
			this.comboBox1.TabIndex = ((int)(resources.GetObject("comboBox1.TabIndex")));
			this.comboBox1.Text = resources.GetString("comboBox1.Text");
			this.comboBox1.Visible = ((bool)(resources.GetObject("comboBox1.Visible")));
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
			this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
			this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
			this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
			this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
			this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
			this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
			this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
			this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
			this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
			this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
			this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
			this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
			this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
			this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
			this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// BtnSep
			// 
			this.BtnSep.AccessibleDescription = resources.GetString("BtnSep.AccessibleDescription");
			this.BtnSep.AccessibleName = resources.GetString("BtnSep.AccessibleName");
			this.BtnSep.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnSep.Anchor")));
			this.BtnSep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSep.BackgroundImage")));
			this.BtnSep.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnSep.Dock")));
			this.BtnSep.Enabled = ((bool)(resources.GetObject("BtnSep.Enabled")));
			this.BtnSep.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnSep.FlatStyle")));
			this.BtnSep.Font = ((System.Drawing.Font)(resources.GetObject("BtnSep.Font")));
			this.BtnSep.Image = ((System.Drawing.Image)(resources.GetObject("BtnSep.Image")));
			this.BtnSep.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnSep.ImageAlign")));
			this.BtnSep.ImageIndex = ((int)(resources.GetObject("BtnSep.ImageIndex")));
			this.BtnSep.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnSep.ImeMode")));
			this.BtnSep.Location = ((System.Drawing.Point)(resources.GetObject("BtnSep.Location")));
			this.BtnSep.Name = "BtnSep";
			this.BtnSep.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnSep.RightToLeft")));
			this.BtnSep.Size = ((System.Drawing.Size)(resources.GetObject("BtnSep.Size")));
			this.BtnSep.TabIndex = ((int)(resources.GetObject("BtnSep.TabIndex")));
			this.BtnSep.Text = resources.GetString("BtnSep.Text");
			this.BtnSep.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnSep.TextAlign")));
			this.BtnSep.Visible = ((bool)(resources.GetObject("BtnSep.Visible")));
			this.BtnSep.Click += new System.EventHandler(this.BtnSep_Click);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.BtnSep);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.ComboDeviceType);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.comboBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion


		#region PROPERTY
		/// <summary>
		/// IG Driver Module Group
		/// </summary>
		public override string Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				// Both values are read, and the combo is filled, before base.Group is assigned.
				UInt16 usModel = Convert.ToUInt16((string)m_api["dev,model"]);
				string strAddress = (string)m_api["dev,address"];
				

				ControlInitialize(value, usModel, strAddress);

				base.Group = value;
			}
		}
		#endregion


		#region METHOD
		/// <summary>
		/// Items are appended to whatever the combo already holds. Group strings other than the
		/// three handled leave the combo and m_Tbl unchanged.
		/// </summary>
		public virtual void ControlInitialize(string strGroup, UInt16 usModel, string strAddress)
		{	
			this.usPLCModel = (CANopensDef.CANOPENS_PLC_MODEL)usModel;
			switch(strGroup)
			{
				case "guidsystemdevice":

					this.GetCustomConfigDevices(this.usPLCModel, false, true);
					break;
				case "guibitdevice":
					// 2010H and 2110H get no m_Tbl key. DoDataExchange shows them in place of
					// 2000H and 2100H when the device address is 128 or more.
					if(this.usPLCModel == CANopensDef.CANOPENS_PLC_MODEL.XGK_XGR_8BIT)
					{
						this.ComboDeviceType.Items.Add("2000H");
						m_Tbl[0x80] = "2000H";

						this.ComboDeviceType.Items.Add("2010H");
						this.ComboDeviceType.Items.Add("2100H");
						m_Tbl[0x81] = "2100H";

						this.ComboDeviceType.Items.Add("2110H");
					}
					else
					{
						this.ComboDeviceType.Items.Add("%IX");
						m_Tbl[0x80] = "%IX";
						this.ComboDeviceType.Items.Add("%QX");
						m_Tbl[0x81] = "%QX";		
					}
					
					// Only bit addresses need the dot that separates the bit number.
					this.BtnSep.Visible = true;
					this.GetCustomConfigDevices(this.usPLCModel, true, false);
					break;
				case "guiworddevice":
					if(this.usPLCModel == CANopensDef.CANOPENS_PLC_MODEL.XGK_XGR_8BIT)
					{
						this.ComboDeviceType.Items.Add("2000H");
						m_Tbl[0x80] = "2000H";

						this.ComboDeviceType.Items.Add("2010H");
						this.ComboDeviceType.Items.Add("2100H");
						m_Tbl[0x81] = "2100H";

						this.ComboDeviceType.Items.Add("2110H");
						
						this.ComboDeviceType.Items.Add("DG");
						// Code 0x60 is the DG area, which is edited through comboBox1 instead of
						// the text box.
						m_Tbl[0x60] = "DG";	
					}
					else
					{
						this.ComboDeviceType.Items.Add("%IW");
						m_Tbl[0x80] = "%IW";
						this.ComboDeviceType.Items.Add("%QW");
						m_Tbl[0x81] = "%QW";
						this.ComboDeviceType.Items.Add("DG");
						m_Tbl[0x60] = "DG";	
					}
					this.GetCustomConfigDevices(this.usPLCModel, false,false);
					break;
				default:
					break;
			}
		}


		private void Btn0_Click(object sender, EventArgs e)
		{
			EditAddress.AppendText("0");
			}


		private void Btn1_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("1");
			}


		private void Btn2_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("2");
			}


		private void Btn3_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("3");
			}


		private void Btn4_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("4");
			}


		private void Btn5_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("5");
			}


		private void Btn6_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("6");
			}


		private void Btn7_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("7");
			}


		private void Btn8_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("8");
			}


		private void Btn9_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText("9");
			}


		private void BtnSep_Click(object sender, System.EventArgs e)
			{
			EditAddress.AppendText(".");
			}


		private void BtnClr_Click(object sender, System.EventArgs e)
			{
			EditAddress.Text = "";
			EditAddress.Focus();
			}


		/// <summary>
		/// With no selection, removes the character before the caret. For example, "123" with the
		/// caret at 3 gives Start 2 and Length 1, which leaves "12" with the caret at 2. With a
		/// selection, only the selected text is removed.
		/// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
			{
			int Start;
			int Length;
			string strText;
			Start = EditAddress.SelectionStart;
			Length = EditAddress.SelectionLength;
			strText = EditAddress.Text;
			// At position 0 with nothing selected there is nothing to delete, and Start-- would
			// become -1.
			if (Length == 0 && Start == 0)
			{
				EditAddress.Select(0, 0);
				EditAddress.Focus();
				return;
			}
			if (Length <= 0)
			{
				Length = 1;
				Start--;
			}
			strText = strText.Remove(Start, Length);
			EditAddress.Text = strText;
			EditAddress.Select(Start, 0);
			EditAddress.Focus();
			}


		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern int MessageBeep(uint n);
		private void BtnEnt_Click(object sender, System.EventArgs e)
			{
			if (ComboDeviceType.SelectedIndex == -1)
			{
			ComboDeviceType.SelectAll();
			ComboDeviceType.Focus();
			MessageBeep(0);
			return;
			}
			// DG takes its number from comboBox1, so an empty text box is allowed for it.
			if ((ComboDeviceType.Text != "DG" && EditAddress.Text.Length <= 0) || UpdateData(true) != 0)
			{
				EditAddress.SelectAll();
				EditAddress.Focus();
					MessageBeep(0);
					return;
				}
				PerformClosed(this, new EventArgs());
			}


		/// <summary>
		/// Get CANopen+ Device Table
		/// </summary> 

		private void GetCustomConfigDevices(CANopensDef.CANOPENS_PLC_MODEL usPLCModel, bool bBitDevice, bool bSystemDevices)
		{
			// Stays zero when the domain count is missing or not numeric, which adds no domain
			// entries.
			uint unMaxDomains = 0;

			try
			{
				// A missing or non-numeric domain count leaves the value at zero.
				unMaxDomains = uint.Parse(m_api[string.Format("[node],{0}", "domaincnt")].ToString());
			}
			catch 
			{}
			
			// Caps the loop at eight domain entries.
			if(unMaxDomains > 8)
				unMaxDomains = 8;
			

			// if you use CANopen+ module, use IEC Address for bit/word access
			string strAddress;
			int domain_obj = 0;
			
			// System devices list only the first domain object; bit and word lists list the
			// configured domains.
			uint cnt = (!bSystemDevices) ? unMaxDomains : 1u;
			for(uint i = 0 ; i < cnt ; i++)
			{
				if(usPLCModel == CANopensDef.CANOPENS_PLC_MODEL.XGK_XGR_8BIT)
				{
					// Convert.ToString with base 16 gives lowercase hex digits, to which 'H' is
					// appended.
					strAddress = Convert.ToString(CANopensDef.DOMAIN_OBJECTS[i], 16) + 'H';		
				}
				else
				{
					if(bBitDevice)
						strAddress = CANopensDef.IEC_ADDR_FOR_DOMAIN_BIT[i];
					else
						strAddress = CANopensDef.IEC_ADDR_FOR_DOMAIN_WORD[i];

				}

				ComboDeviceType.Items.Add(strAddress);

				domain_obj = CANopensDef.DOMAIN_OBJECTS_DEVCODE[i];	
				// Registers the entry under its domain device code so a loaded item of that code
				// maps back to this text.
				m_Tbl[domain_obj] = strAddress;
			}
		}


		/// <summary>
		/// DG swaps the text box for the index list; every other area shows the text box.
		/// </summary>
		private void ComboDeviceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.ComboDeviceType.Text == "DG")
			{
				this.comboBox1.Visible = true;
				this.EditAddress.Hide();
			}
			else
			{
				this.comboBox1.Visible = false;
				this.EditAddress.Show();	
			}

		}


		/// <summary>
		/// Returns 0 on success and 0xFFFFFFFF on failure. bSave true writes the controls to
		/// "dev,address"; false fills the controls from it.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{

			byte[] pByte = null;
			byte[] pByteRel = null;

			// With no areas registered, no address can be split or built.
			if(m_Tbl.Count == 0)
			{
				return 0xFFFFFFFF;
			}

			try 
			{
				UInt16 usModel = Convert.ToUInt16(m_api["dev,model"]);
				string strAddress;
				bool bFlag;

				if (bSave)
				{
					

					if(ComboDeviceType.SelectedIndex == -1 || (ComboDeviceType.Text != "DG" && EditAddress.Text.Length <= 0))
					{
						return 0xFFFFFFFF;
					}

					if(this.ComboDeviceType.Text != "DG")
					{
						strAddress = ComboDeviceType.Text + EditAddress.Text;
					}
					else
					{
						// Builds the DG address from the list index, so index 3 gives "DG003".
						strAddress = this.ComboDeviceType.Text + "00" + this.comboBox1.SelectedIndex.ToString();
					}

					bFlag = false;
					if(this.Group == "guibitdevice")
						bFlag = true;
	
					// Parsing and then formatting again stores the address in m_api's normalized
					// form. Strings longer than 32 characters are rejected before parsing.
					if(strAddress.Length <= 32 && m_api.StringToDeviceItem(usModel, strAddress, out pByte, bFlag) == 0 &&
						m_api.DeviceItemToString(usModel, pByte, out strAddress, bFlag) == 0)
					{
						m_api["dev,address"] = strAddress;
						return 0;
					}
					// On a failed save the text is selected for correction, and the method falls
					// through to return 0xffffffff.
					EditAddress.SelectAll();
					EditAddress.Focus();
				}
				else
				{
					strAddress = (string)m_api["dev,address"];

					bFlag = false;
					if(this.Group == "guibitdevice")
						bFlag = true;

					if(strAddress != null && m_api.StringToDeviceItem(usModel, strAddress, out pByteRel, bFlag) == 0)
					{
						// if not match, force system device domain device)
						if((this.Group != "guidsystemdevice") || m_api.IsSystemDeviceItem(pByteRel))
						{
							m_api.DeviceItemToString(usModel, pByteRel, out strAddress, bFlag);

							// The device code is little-endian in bytes 2 and 3, so bytes 0x80 and
							// 0x00 give 0x80. Byte 4 holds the device address.
							ushort usDevCode = pByteRel[2];
							usDevCode |= (ushort)(pByteRel[3] << 8);

							ushort usDevAddress = pByteRel[4];

							// Null when the code is not in m_Tbl; the item then falls through to
							// the default address below.
							string strDeviceType = (string)m_Tbl[(int)usDevCode];

							uint unDomainType;

							if(strDeviceType == null)
								unDomainType = 0;
							else if(bFlag)
							{
                                int nLength = m_api.DeviceAddressPrefixIndex(usModel, usDevCode);
                                // For bit items the digits between the area prefix and the
                                // dot at DeviceAddressPrefixIndex are parsed, then the bit after
                                // the dot; a non-numeric slice throws into the catch.
                                unDomainType = uint.Parse(strAddress.Substring(strDeviceType.Length, nLength - strDeviceType.Length));
                                uint.Parse(strAddress.Substring(nLength + 1));
							}
							else
								unDomainType = uint.Parse(strAddress.Substring(strDeviceType.Length));

							if((strDeviceType != null) && (strDeviceType != ""))
							{
								if(usModel == (ushort)CANopensDef.CANOPENS_PLC_MODEL.XGK_XGR_8BIT)
								{
									// On the 8-bit model, addresses of 128 or more in codes 0x80
									// and 0x81 are shown under the 2010H and 2110H entries.
									if(usDevCode == 0x80 || usDevCode == 0x81)
									{
										if(usDevAddress >= 128)
										{
											if(usDevCode == 0x80)
											{
												strDeviceType = "2010H";
											}
											else
											{
												strDeviceType = "2110H";
											}
										}
									}
								}
								if(usDevCode == 0x60)
								{
									// The number parsed after "DG" selects the list entry, so
									// "DG003" selects index 3.
									this.comboBox1.SelectedIndex = (int)unDomainType;
								}
								
								ComboDeviceType.Text = strDeviceType;

								if(bFlag)
								{
                                    string[] items = strAddress.Split('.');
                                    // Bit addresses are shown as the address after the area
                                    // prefix, a dot and the bit: "012.3" for "%IX012.3".
                                    EditAddress.Text = items[0].Substring(strDeviceType.Length) + '.' + items[1];
								}
								else
									EditAddress.Text = strAddress.Substring(strDeviceType.Length);

								return 0;
							}
						}
					}

					// if not match set default value
					byte btDevType;

					// Chooses the default-address kind for each group: 0 for system, 1 for bit, 2
					// for word.
					if(this.Group == "guidsystemdevice")
						btDevType = 0;
					else if(this.Group == "guibitdevice")
						btDevType = 1;
					else
						btDevType = 2;

					if(m_api.GetDefaultAddress(usModel, btDevType, out pByte) == 0)
					{
						if(m_api.DeviceItemToString(usModel, pByte, out strAddress, bFlag) == 0)
						{
							m_api["dev,address"] = strAddress;
							// Stores the default address and repeats the load so the controls are
							// filled from it.
							return DoDataExchange(bSave);
						}
					}
				}
			}
			catch
			{
				// Any parse or lookup exception is reported as failure.
				return 0xFFFFFFFF;
			}

			return 0xffffffff;
		}
		#endregion
	}
}
