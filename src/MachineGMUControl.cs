/*
 * A WinForms settings page for a CANopen node that moves an address-mode choice and a list of up
 * to eight domain entries (object index plus length) between the controls and string keys in m_api
 * such as "[node],domaincnt" and "[node],domain01". DoDataExchange drives the exchange. On load,
 * DDX_CustomConfig parses the stored domain strings into m_alCustomConfig and redraws the list
 * view. On save, it writes the count and all eight domain slots back. The add, edit and delete
 * links change m_alCustomConfig, keep the summed lengths within 3072 and keep at least one entry,
 * then redraw the list view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.CANOPENS
{
	public class MachineGMUControl : DriverControl
	{
		private System.Windows.Forms.Button bnDefault;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbAddressMode;
		private System.Windows.Forms.Label lbAddressModeNote;
		private System.Windows.Forms.ComboBox cbAddressMode;
		private System.Windows.Forms.GroupBox gbSDOConfig;
		private System.Windows.Forms.Label lbAddressMode;
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.LinkLabel lnkAdd;
		private System.Windows.Forms.LinkLabel lnkEdit;
		private System.Windows.Forms.LinkLabel lnkDelete;
		public System.Windows.Forms.ColumnHeader colObjectIndex;
		public System.Windows.Forms.ColumnHeader colObjLength;

		/// <summary>
		/// Entries of type CANOPENS_CUSTOM_CONFIG in storage order, where position 0 becomes
		/// "domain01". The add link holds it to at most eight entries.
		/// </summary>
		private ArrayList m_alCustomConfig = null;
		public bool done = false;
        /// <summary>
        /// Scratch value overwritten by DDX_CustomConfig, UpdateCustomListView, lnkAdd_LinkClicked
        /// and ListItemEdit, so its content between calls carries no meaning.
        /// </summary>
        private CANOPENS_CUSTOM_CONFIG stCustomConfig;

		public MachineGMUControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Hide unsupported controls
			ControlShow("lbComment", false);

			// Creates m_alCustomConfig, which DDX_CustomConfig dereferences, so this must run
			// before any data exchange.
			InitCustomListView();

			// Item positions map to the stored values "0" and "1" passed to DDX_Combo in
			// DoDataExchange, so the order here must stay fixed.
			this.cbAddressMode.Items.Clear();
			this.cbAddressMode.Items.Add("CANopen");
			this.cbAddressMode.Items.Add("IEC61131");

			// [node],model
			m_TitleTbl[string.Format("[{0}],{1}", "node", "model")] = this.lbAddressMode.Text;

			// [node],domaincnt
			String strResourceName = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager resources = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
			m_TitleTbl[string.Format("[{0}],{1}", "node", "domaincnt")] = resources.GetString("DomainCount");

			// Builds the titles "[node],domain01" through "[node],domain08", matching the eight
			// slots that DDX_CustomConfig writes.
			for (int i = 1; i < 9; i ++)
			{
				m_TitleTbl[string.Format("[{0}],domain", "node")
					+ i.ToString().PadLeft(2, '0')] = resources.GetString("Object Index");
			}

			Group = "guimachinegmu";
		}

		public uint GetDomainCnt()
		{
			// Any failure, from the lookup or from parsing, yields 0, so callers that loop on the
			// count simply loop zero times.
			try
			{
				return uint.Parse(m_api[string.Format("[{0}],{1}", "node", "domaincnt")].ToString());
			}
			catch
			{
				return 0;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineGMUControl));
            this.gbAddressMode = new System.Windows.Forms.GroupBox();
            this.lbAddressMode = new System.Windows.Forms.Label();
            this.cbAddressMode = new System.Windows.Forms.ComboBox();
            this.lbAddressModeNote = new System.Windows.Forms.Label();
            this.bnDefault = new System.Windows.Forms.Button();
            this.gbSDOConfig = new System.Windows.Forms.GroupBox();
            this.lnkDelete = new System.Windows.Forms.LinkLabel();
            this.lnkEdit = new System.Windows.Forms.LinkLabel();
            this.lnkAdd = new System.Windows.Forms.LinkLabel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.colObjectIndex = new System.Windows.Forms.ColumnHeader();
            this.colObjLength = new System.Windows.Forms.ColumnHeader();
            this.gbAddressMode.SuspendLayout();
            this.gbSDOConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAddressMode
            // 
            this.gbAddressMode.AccessibleDescription = resources.GetString("gbAddressMode.AccessibleDescription");
            this.gbAddressMode.AccessibleName = resources.GetString("gbAddressMode.AccessibleName");
            this.gbAddressMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbAddressMode.Anchor")));
            this.gbAddressMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbAddressMode.BackgroundImage")));
            this.gbAddressMode.Controls.Add(this.lbAddressMode);
            this.gbAddressMode.Controls.Add(this.cbAddressMode);
            this.gbAddressMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbAddressMode.Dock")));
            this.gbAddressMode.Enabled = ((bool)(resources.GetObject("gbAddressMode.Enabled")));
            this.gbAddressMode.Font = ((System.Drawing.Font)(resources.GetObject("gbAddressMode.Font")));
            this.gbAddressMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbAddressMode.ImeMode")));
            this.gbAddressMode.Location = ((System.Drawing.Point)(resources.GetObject("gbAddressMode.Location")));
            this.gbAddressMode.Name = "gbAddressMode";
            this.gbAddressMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbAddressMode.RightToLeft")));
            this.gbAddressMode.Size = ((System.Drawing.Size)(resources.GetObject("gbAddressMode.Size")));
            this.gbAddressMode.TabIndex = ((int)(resources.GetObject("gbAddressMode.TabIndex")));
            this.gbAddressMode.TabStop = false;
            this.gbAddressMode.Text = resources.GetString("gbAddressMode.Text");
            this.gbAddressMode.Visible = ((bool)(resources.GetObject("gbAddressMode.Visible")));
            // 
            // lbAddressMode
            // 
            this.lbAddressMode.AccessibleDescription = resources.GetString("lbAddressMode.AccessibleDescription");
            this.lbAddressMode.AccessibleName = resources.GetString("lbAddressMode.AccessibleName");
            this.lbAddressMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddressMode.Anchor")));
            this.lbAddressMode.AutoSize = ((bool)(resources.GetObject("lbAddressMode.AutoSize")));
            this.lbAddressMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddressMode.Dock")));
            this.lbAddressMode.Enabled = ((bool)(resources.GetObject("lbAddressMode.Enabled")));
            this.lbAddressMode.Font = ((System.Drawing.Font)(resources.GetObject("lbAddressMode.Font")));
            this.lbAddressMode.Image = ((System.Drawing.Image)(resources.GetObject("lbAddressMode.Image")));
            this.lbAddressMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressMode.ImageAlign")));
            this.lbAddressMode.ImageIndex = ((int)(resources.GetObject("lbAddressMode.ImageIndex")));
            this.lbAddressMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddressMode.ImeMode")));
            this.lbAddressMode.Location = ((System.Drawing.Point)(resources.GetObject("lbAddressMode.Location")));
            this.lbAddressMode.Name = "lbAddressMode";
            this.lbAddressMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddressMode.RightToLeft")));
            this.lbAddressMode.Size = ((System.Drawing.Size)(resources.GetObject("lbAddressMode.Size")));
            this.lbAddressMode.TabIndex = ((int)(resources.GetObject("lbAddressMode.TabIndex")));
            this.lbAddressMode.Text = resources.GetString("lbAddressMode.Text");
            this.lbAddressMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressMode.TextAlign")));
            this.lbAddressMode.Visible = ((bool)(resources.GetObject("lbAddressMode.Visible")));
            // 
            // cbAddressMode
            // 
            this.cbAddressMode.AccessibleDescription = resources.GetString("cbAddressMode.AccessibleDescription");
            this.cbAddressMode.AccessibleName = resources.GetString("cbAddressMode.AccessibleName");
            this.cbAddressMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbAddressMode.Anchor")));
            this.cbAddressMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbAddressMode.BackgroundImage")));
            this.cbAddressMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbAddressMode.Dock")));
            this.cbAddressMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressMode.Enabled = ((bool)(resources.GetObject("cbAddressMode.Enabled")));
            this.cbAddressMode.Font = ((System.Drawing.Font)(resources.GetObject("cbAddressMode.Font")));
            this.cbAddressMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbAddressMode.ImeMode")));
            this.cbAddressMode.IntegralHeight = ((bool)(resources.GetObject("cbAddressMode.IntegralHeight")));
            this.cbAddressMode.ItemHeight = ((int)(resources.GetObject("cbAddressMode.ItemHeight")));
            this.cbAddressMode.Location = ((System.Drawing.Point)(resources.GetObject("cbAddressMode.Location")));
            this.cbAddressMode.MaxDropDownItems = ((int)(resources.GetObject("cbAddressMode.MaxDropDownItems")));
            this.cbAddressMode.MaxLength = ((int)(resources.GetObject("cbAddressMode.MaxLength")));
            this.cbAddressMode.Name = "cbAddressMode";
            this.cbAddressMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbAddressMode.RightToLeft")));
            this.cbAddressMode.Size = ((System.Drawing.Size)(resources.GetObject("cbAddressMode.Size")));
            this.cbAddressMode.TabIndex = ((int)(resources.GetObject("cbAddressMode.TabIndex")));
            this.cbAddressMode.Text = resources.GetString("cbAddressMode.Text");
            this.cbAddressMode.Visible = ((bool)(resources.GetObject("cbAddressMode.Visible")));
            // 
            // lbAddressModeNote
            // 
            this.lbAddressModeNote.AccessibleDescription = resources.GetString("lbAddressModeNote.AccessibleDescription");
            this.lbAddressModeNote.AccessibleName = resources.GetString("lbAddressModeNote.AccessibleName");
            this.lbAddressModeNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddressModeNote.Anchor")));
            this.lbAddressModeNote.AutoSize = ((bool)(resources.GetObject("lbAddressModeNote.AutoSize")));
            this.lbAddressModeNote.BackColor = System.Drawing.SystemColors.Control;
            this.lbAddressModeNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddressModeNote.Dock")));
            this.lbAddressModeNote.Enabled = ((bool)(resources.GetObject("lbAddressModeNote.Enabled")));
            this.lbAddressModeNote.Font = ((System.Drawing.Font)(resources.GetObject("lbAddressModeNote.Font")));
            this.lbAddressModeNote.Image = ((System.Drawing.Image)(resources.GetObject("lbAddressModeNote.Image")));
            this.lbAddressModeNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressModeNote.ImageAlign")));
            this.lbAddressModeNote.ImageIndex = ((int)(resources.GetObject("lbAddressModeNote.ImageIndex")));
            this.lbAddressModeNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddressModeNote.ImeMode")));
            this.lbAddressModeNote.Location = ((System.Drawing.Point)(resources.GetObject("lbAddressModeNote.Location")));
            this.lbAddressModeNote.Name = "lbAddressModeNote";
            this.lbAddressModeNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddressModeNote.RightToLeft")));
            this.lbAddressModeNote.Size = ((System.Drawing.Size)(resources.GetObject("lbAddressModeNote.Size")));
            this.lbAddressModeNote.TabIndex = ((int)(resources.GetObject("lbAddressModeNote.TabIndex")));
            this.lbAddressModeNote.Text = resources.GetString("lbAddressModeNote.Text");
            this.lbAddressModeNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressModeNote.TextAlign")));
            this.lbAddressModeNote.Visible = ((bool)(resources.GetObject("lbAddressModeNote.Visible")));
            // 
            // bnDefault
            // 
            this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
            this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
            this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
            this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
            this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
            this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
            this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
            this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
            this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
            this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
            this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
            this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
            this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
            this.bnDefault.Name = "bnDefault";
            this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
            this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
            this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
            this.bnDefault.Text = resources.GetString("bnDefault.Text");
            this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
            this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
            this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
            // 
            // gbSDOConfig
            // 
            this.gbSDOConfig.AccessibleDescription = resources.GetString("gbSDOConfig.AccessibleDescription");
            this.gbSDOConfig.AccessibleName = resources.GetString("gbSDOConfig.AccessibleName");
            this.gbSDOConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbSDOConfig.Anchor")));
            this.gbSDOConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbSDOConfig.BackgroundImage")));
            this.gbSDOConfig.Controls.Add(this.lnkDelete);
            this.gbSDOConfig.Controls.Add(this.lnkEdit);
            this.gbSDOConfig.Controls.Add(this.lnkAdd);
            this.gbSDOConfig.Controls.Add(this.listView1);
            this.gbSDOConfig.Controls.Add(this.lbAddressModeNote);
            this.gbSDOConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbSDOConfig.Dock")));
            this.gbSDOConfig.Enabled = ((bool)(resources.GetObject("gbSDOConfig.Enabled")));
            this.gbSDOConfig.Font = ((System.Drawing.Font)(resources.GetObject("gbSDOConfig.Font")));
            this.gbSDOConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbSDOConfig.ImeMode")));
            this.gbSDOConfig.Location = ((System.Drawing.Point)(resources.GetObject("gbSDOConfig.Location")));
            this.gbSDOConfig.Name = "gbSDOConfig";
            this.gbSDOConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbSDOConfig.RightToLeft")));
            this.gbSDOConfig.Size = ((System.Drawing.Size)(resources.GetObject("gbSDOConfig.Size")));
            this.gbSDOConfig.TabIndex = ((int)(resources.GetObject("gbSDOConfig.TabIndex")));
            this.gbSDOConfig.TabStop = false;
            this.gbSDOConfig.Text = resources.GetString("gbSDOConfig.Text");
            this.gbSDOConfig.Visible = ((bool)(resources.GetObject("gbSDOConfig.Visible")));
            // 
            // lnkDelete
            // 
            this.lnkDelete.AccessibleDescription = resources.GetString("lnkDelete.AccessibleDescription");
            this.lnkDelete.AccessibleName = resources.GetString("lnkDelete.AccessibleName");
            this.lnkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkDelete.Anchor")));
            this.lnkDelete.AutoSize = ((bool)(resources.GetObject("lnkDelete.AutoSize")));
            this.lnkDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkDelete.Dock")));
            this.lnkDelete.Enabled = ((bool)(resources.GetObject("lnkDelete.Enabled")));
            this.lnkDelete.Font = ((System.Drawing.Font)(resources.GetObject("lnkDelete.Font")));
            this.lnkDelete.Image = ((System.Drawing.Image)(resources.GetObject("lnkDelete.Image")));
            this.lnkDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkDelete.ImageAlign")));
            this.lnkDelete.ImageIndex = ((int)(resources.GetObject("lnkDelete.ImageIndex")));
            this.lnkDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkDelete.ImeMode")));
            this.lnkDelete.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkDelete.LinkArea")));
            this.lnkDelete.Location = ((System.Drawing.Point)(resources.GetObject("lnkDelete.Location")));
            this.lnkDelete.Name = "lnkDelete";
            this.lnkDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkDelete.RightToLeft")));
            this.lnkDelete.Size = ((System.Drawing.Size)(resources.GetObject("lnkDelete.Size")));
            this.lnkDelete.TabIndex = ((int)(resources.GetObject("lnkDelete.TabIndex")));
            this.lnkDelete.TabStop = true;
            this.lnkDelete.Text = resources.GetString("lnkDelete.Text");
            this.lnkDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkDelete.TextAlign")));
            this.lnkDelete.Visible = ((bool)(resources.GetObject("lnkDelete.Visible")));
            this.lnkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelete_LinkClicked);
            // 
            // lnkEdit
            // 
            this.lnkEdit.AccessibleDescription = resources.GetString("lnkEdit.AccessibleDescription");
            this.lnkEdit.AccessibleName = resources.GetString("lnkEdit.AccessibleName");
            this.lnkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkEdit.Anchor")));
            this.lnkEdit.AutoSize = ((bool)(resources.GetObject("lnkEdit.AutoSize")));
            this.lnkEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkEdit.Dock")));
            this.lnkEdit.Enabled = ((bool)(resources.GetObject("lnkEdit.Enabled")));
            this.lnkEdit.Font = ((System.Drawing.Font)(resources.GetObject("lnkEdit.Font")));
            this.lnkEdit.Image = ((System.Drawing.Image)(resources.GetObject("lnkEdit.Image")));
            this.lnkEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkEdit.ImageAlign")));
            this.lnkEdit.ImageIndex = ((int)(resources.GetObject("lnkEdit.ImageIndex")));
            this.lnkEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkEdit.ImeMode")));
            this.lnkEdit.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkEdit.LinkArea")));
            this.lnkEdit.Location = ((System.Drawing.Point)(resources.GetObject("lnkEdit.Location")));
            this.lnkEdit.Name = "lnkEdit";
            this.lnkEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkEdit.RightToLeft")));
            this.lnkEdit.Size = ((System.Drawing.Size)(resources.GetObject("lnkEdit.Size")));
            this.lnkEdit.TabIndex = ((int)(resources.GetObject("lnkEdit.TabIndex")));
            this.lnkEdit.TabStop = true;
            this.lnkEdit.Text = resources.GetString("lnkEdit.Text");
            this.lnkEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkEdit.TextAlign")));
            this.lnkEdit.Visible = ((bool)(resources.GetObject("lnkEdit.Visible")));
            this.lnkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEdit_LinkClicked);
            // 
            // lnkAdd
            // 
            this.lnkAdd.AccessibleDescription = resources.GetString("lnkAdd.AccessibleDescription");
            this.lnkAdd.AccessibleName = resources.GetString("lnkAdd.AccessibleName");
            this.lnkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkAdd.Anchor")));
            this.lnkAdd.AutoSize = ((bool)(resources.GetObject("lnkAdd.AutoSize")));
            this.lnkAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkAdd.Dock")));
            this.lnkAdd.Enabled = ((bool)(resources.GetObject("lnkAdd.Enabled")));
            this.lnkAdd.Font = ((System.Drawing.Font)(resources.GetObject("lnkAdd.Font")));
            this.lnkAdd.Image = ((System.Drawing.Image)(resources.GetObject("lnkAdd.Image")));
            this.lnkAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAdd.ImageAlign")));
            this.lnkAdd.ImageIndex = ((int)(resources.GetObject("lnkAdd.ImageIndex")));
            this.lnkAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkAdd.ImeMode")));
            this.lnkAdd.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkAdd.LinkArea")));
            this.lnkAdd.Location = ((System.Drawing.Point)(resources.GetObject("lnkAdd.Location")));
            this.lnkAdd.Name = "lnkAdd";
            this.lnkAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkAdd.RightToLeft")));
            this.lnkAdd.Size = ((System.Drawing.Size)(resources.GetObject("lnkAdd.Size")));
            this.lnkAdd.TabIndex = ((int)(resources.GetObject("lnkAdd.TabIndex")));
            this.lnkAdd.TabStop = true;
            this.lnkAdd.Text = resources.GetString("lnkAdd.Text");
            this.lnkAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAdd.TextAlign")));
            this.lnkAdd.Visible = ((bool)(resources.GetObject("lnkAdd.Visible")));
            this.lnkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdd_LinkClicked);
            // 
            // listView1
            // 
            this.listView1.AccessibleDescription = resources.GetString("listView1.AccessibleDescription");
            this.listView1.AccessibleName = resources.GetString("listView1.AccessibleName");
            this.listView1.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView1.Alignment")));
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView1.Anchor")));
            this.listView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView1.BackgroundImage")));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colObjectIndex,
            this.colObjLength});
            this.listView1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView1.Dock")));
            this.listView1.Enabled = ((bool)(resources.GetObject("listView1.Enabled")));
            this.listView1.Font = ((System.Drawing.Font)(resources.GetObject("listView1.Font")));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView1.ImeMode")));
            this.listView1.LabelWrap = ((bool)(resources.GetObject("listView1.LabelWrap")));
            this.listView1.Location = ((System.Drawing.Point)(resources.GetObject("listView1.Location")));
            this.listView1.Name = "listView1";
            this.listView1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView1.RightToLeft")));
            this.listView1.Scrollable = false;
            this.listView1.Size = ((System.Drawing.Size)(resources.GetObject("listView1.Size")));
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = ((int)(resources.GetObject("listView1.TabIndex")));
            this.listView1.TabStop = false;
            this.listView1.Text = resources.GetString("listView1.Text");
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Visible = ((bool)(resources.GetObject("listView1.Visible")));
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // colObjectIndex
            // 
            this.colObjectIndex.Text = resources.GetString("colObjectIndex.Text");
            this.colObjectIndex.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colObjectIndex.TextAlign")));
            this.colObjectIndex.Width = ((int)(resources.GetObject("colObjectIndex.Width")));
            // 
            // colObjLength
            // 
            this.colObjLength.Text = resources.GetString("colObjLength.Text");
            this.colObjLength.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colObjLength.TextAlign")));
            this.colObjLength.Width = ((int)(resources.GetObject("colObjLength.Width")));
            // 
            // MachineGMUControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbSDOConfig);
            this.Controls.Add(this.bnDefault);
            this.Controls.Add(this.gbAddressMode);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MachineGMUControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.gbAddressMode.ResumeLayout(false);
            this.gbSDOConfig.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public override uint DoDataExchange(bool bSave)
		{
			// The strings "0" and "1" pair with the combo items in the order they were added in
			// the constructor.
			DDX_Combo(bSave, this.cbAddressMode, string.Format("[node],{0}", "model"), new string[]{"0","1"});

			DDX_CustomConfig(bSave);
			return 0;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}

		public void DDX_CustomConfig(bool bSave)
		{
			if (bSave)
			{
				string strKey;
				string strValue;
				// The count is written as two digits; for example, 3 becomes "03".
				int nCount = m_alCustomConfig.Count;
				strValue = nCount.ToString().PadLeft(2, '0');
				m_api[string.Format("[{0}],{1}", "node", "domaincnt")] = strValue;
				// All eight slots are written on every save, so slots beyond the current count are
				// overwritten with the placeholder instead of keeping older entries.
				for(int i = 0; i < 8; i++)
				{
					strKey = "domain" + (i + 1).ToString().PadLeft(2, '0');
					if(i < m_alCustomConfig.Count)
					{
						stCustomConfig = (CANOPENS_CUSTOM_CONFIG)m_alCustomConfig[i];
                        // The index is written as hex with no padding, and the length as decimal
                        // padded to four digits. For example, index 0x5f00 with length 20 gives
                        // "5f00,0020".
                        strValue = System.Convert.ToString(stCustomConfig.m_ulObjectIndex, 16) + ',';
						strValue += System.Convert.ToString(stCustomConfig.m_usLength, 10).PadLeft(4, '0');
					}
					else
						strValue = "----,----";

					m_api[string.Format("[{0}],{1}", "node", strKey)] = strValue;
				}
			}
			else
			{
				// The first domain string decides whether the stored list is loaded. Its last four
				// characters are read as a length and must be digits for uint.Parse to succeed.
				string strDomain = m_api[string.Format("[{0}],{1}", "node", "domain01")].ToString();
            
				m_alCustomConfig.Clear();
                // Stored entries are loaded only when the first length is at most 512. Otherwise,
                // the list is reset to one default entry.
                if ( uint.Parse(strDomain.Substring(strDomain.Length - 4)) <= 512 )
                {
					uint nDomainCount = GetDomainCnt();
					string strKey;
					string strValue;
                    for (int i = 0; i < nDomainCount; i++)
                    {
                        strKey = "domain" + (i + 1).ToString().PadLeft(2, '0');
                        strValue = m_api[string.Format("[{0}],{1}", "node", strKey)].ToString();
                        // The string is split at its first comma: the text before it is hex and
                        // the text after it is decimal, so "5f00,0020" gives 0x5f00 and 20.
                        stCustomConfig.m_ulObjectIndex = System.Convert.ToUInt32(strValue.Substring(0, strValue.IndexOf(',')), 16);
                        stCustomConfig.m_usLength = System.Convert.ToUInt16(strValue.Substring(strValue.IndexOf(',') + 1), 10);
                        m_alCustomConfig.Add(stCustomConfig);
                    }
				}
				else
				{
					// The list was just cleared, so this is DOMAIN_OBJECTS[0] with length 20, the
					// same value that lnkAdd_LinkClicked gives a first entry.
					stCustomConfig.m_ulObjectIndex = CANopensDef.DOMAIN_OBJECTS[0] + (uint)m_alCustomConfig.Count;
					stCustomConfig.m_usLength = 20;
					m_alCustomConfig.Add(stCustomConfig);
				}

				if(m_IsSummary)
				{
					uint nCount = GetDomainCnt();
					AddSummary(string.Format("[{0}],{1}", "node", "domaincnt"), nCount.ToString());
					// Get object index and length
					String strResourceName = string.Format("{0}.String", this.GetType().Namespace);
					ResourceManager resources = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
					for (int i = 1; i < nCount + 1; i ++)
					{
						// Substring(0,4) takes the index text and Substring(5) skips the comma at
						// position 4, so this assumes indices stored as four hex digits.
						AddSummary(string.Format("[{0}],{1}", "node", "domain" + i.ToString().PadLeft(2, '0')), m_api[string.Format("[{0}],{1}", "node", "domain" + i.ToString().PadLeft(2, '0'))].ToString().Substring(0,4));
						AddSummary(resources.GetString("Length"), uint.Parse(m_api[string.Format("[{0}],{1}", "node", "domain" + i.ToString().PadLeft(2, '0'))].ToString().Substring(5)).ToString());
					}
				}
                UpdateCustomListView(false);
			}
			// Runs after both load and save, disabling adding once the eight-entry limit is
			// reached.
			if(m_alCustomConfig.Count == 8)
				lnkAdd.Enabled = false;
		}

		private void InitCustomListView()
		{
			m_alCustomConfig = new System.Collections.ArrayList();
			listView1.Items.Clear();
		}

		/// <summary>
		/// Each row shows the index in hex with an 'H' suffix plus the length. The Tag holds the
		/// raw index, which ListItemEdit uses to find the entry, because the view sorts rows
		/// ascending and row order need not match list order.
		/// </summary>
		private void UpdateCustomListView(bool domainCntChanged)
		{
			listView1.Items.Clear();
			ListViewItem lvi;
			for(int i = 0; i < m_alCustomConfig.Count; i++)
			{
				stCustomConfig = (CANOPENS_CUSTOM_CONFIG)m_alCustomConfig[i];
                lvi = listView1.Items.Add(System.Convert.ToString(stCustomConfig.m_ulObjectIndex, 16) + 'H');
				lvi.SubItems.Add(stCustomConfig.m_usLength.ToString());
				lvi.Tag = stCustomConfig.m_ulObjectIndex;
			}
			if(m_alCustomConfig.Count < 8)
				lnkAdd.Enabled = true;
		}

		private void lnkAdd_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(m_alCustomConfig.Count < 8)
			{
				// A new index is the base plus the current count; for example, with three entries
				// it is DOMAIN_OBJECTS[0] + 3.
				stCustomConfig.m_ulObjectIndex = CANopensDef.DOMAIN_OBJECTS[0] + (uint)m_alCustomConfig.Count;
				uint total = 0;
				for(int i = 0; i < m_alCustomConfig.Count; i ++)
				{
					CANOPENS_CUSTOM_CONFIG item = (CANOPENS_CUSTOM_CONFIG)m_alCustomConfig[i];
					total += item.m_usLength;
				}
				// Caps the new length at the remaining budget. With 3060 already used, 3060 + 20
				// exceeds 3072, so the length becomes 12. With 3072 used, the length is 0, a
				// message appears and nothing is added.
				if (total + 20 > 3072)
				{
					stCustomConfig.m_usLength = (ushort)(3072 - total);
					if (stCustomConfig.m_usLength == 0)
					{
						String strResourceName = string.Format("{0}.String", this.GetType().Namespace);
						ResourceManager resources = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
						String message = resources.GetString("MaxTotalDomain");
						String title = resources.GetString("MaxTotalDomainHeader");
						MessageBox.Show(this, message, title, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						return;
					}

				}
				else
					stCustomConfig.m_usLength = 20;
				m_alCustomConfig.Add(stCustomConfig);
				UpdateCustomListView(true);
				if(m_alCustomConfig.Count == 8)
					lnkAdd.Enabled = false;
			}
		}

		private void lnkEdit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ListItemEdit();
		}

		private void lnkDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Only the last entry is ever removed, and the list must keep at least one entry.
			if (m_alCustomConfig.Count >= 2)
			{
				m_alCustomConfig.RemoveAt(m_alCustomConfig.Count - 1);
				UpdateCustomListView(true);
				if(m_alCustomConfig.Count < 8)
					lnkAdd.Enabled = true;
			}
			else
			{
				String strResourceName = string.Format("{0}.String", this.GetType().Namespace);
				ResourceManager resources = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
				String message = resources.GetString("MandatoryDomain");
				String info = resources.GetString("info");
				MessageBox.Show(this, message, info, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			ListItemEdit();
		}

		private void ListItemEdit()
		{
			if(listView1.SelectedItems.Count != 0)
			{
				ListViewItem lvi = listView1.SelectedItems[0];
				int index = -1;
				for(int i = 0; i < m_alCustomConfig.Count; i ++)
				{
					stCustomConfig = (CANOPENS_CUSTOM_CONFIG)m_alCustomConfig[i];
                    if (stCustomConfig.m_ulObjectIndex == (uint)lvi.Tag)
                    {
						index = i;
						break;
                    }
				}
				if (index == -1)
					return;
				stCustomConfig = (CANOPENS_CUSTOM_CONFIG)m_alCustomConfig[index];
				
				// Removing the entry while the dialog is open keeps its old length out of the
				// budget sum below. It is reinserted at the same position whether the dialog is
				// accepted or cancelled.
				m_alCustomConfig.RemoveAt(index);
				CANOPENS_ConfEntryForm entryForm = new CANOPENS_ConfEntryForm();
				entryForm.SetCurrentValue(stCustomConfig, this);
				if(entryForm.ShowDialog() == DialogResult.OK)
				{
					stCustomConfig = entryForm.GetNewValue();
                    // The first domain is held to a length of at least 20.
                    if (index == 0)
                    {
                        if (stCustomConfig.m_usLength < 20)
                            stCustomConfig.m_usLength = 20;
                    }
					uint total = 0;
					for(int i = 0; i < m_alCustomConfig.Count; i ++)
					{
						CANOPENS_CUSTOM_CONFIG item = (CANOPENS_CUSTOM_CONFIG)m_alCustomConfig[i];
						total += item.m_usLength;
					}
					// For example, if the other entries total 3000 and the new length is 100, then
					// 3000 exceeds 2972. The length is cut to 72 and a message is shown.
					if (total > (uint)(3072 - stCustomConfig.m_usLength))
					{
						stCustomConfig.m_usLength = (ushort)(3072 - total);
						String strResourceName = string.Format("{0}.String", this.GetType().Namespace);
						ResourceManager resources = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
						String message = resources.GetString("MaxTotalDomain");
						String info = resources.GetString("info");
						MessageBox.Show(this, message, info, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}

					m_alCustomConfig.Insert(index, stCustomConfig);
					UpdateCustomListView(true);
				}
				else
					m_alCustomConfig.Insert(index, stCustomConfig);
				// The dialog is disposed only after its result has been copied out through
				// GetNewValue.
				entryForm.Dispose();
			}
			else
			{
				String strResourceName = string.Format("{0}.String", this.GetType().Namespace);
				ResourceManager resources = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
				String message = resources.GetString("SelectItem");
				String info = resources.GetString("info");
				MessageBox.Show(this, message, info, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}
	} //class
} //namespace
