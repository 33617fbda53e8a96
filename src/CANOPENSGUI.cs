/*
 * Windows Forms panel for editing a driver's port settings. It has a node ID spinner and a
 * baud-rate drop-down. The constructor fills the drop-down and registers the label texts under
 * "[gmu],..." keys in m_TitleTbl. DoDataExchange moves both values between the controls and those
 * keys, and checks the node ID before a save. Choosing "Auto" puts a warning from a resource
 * string beside the drop-down. A small struct pairing an index with a length sits alongside.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Reflection;

namespace BradeVel.Drivers.CANOPENS
{
    public class PortGMUControl : DriverControl
    {
        private System.Windows.Forms.Button bnDefault;
        private System.Windows.Forms.NumericUpDown udSlaveID;
        private System.Windows.Forms.Label lbSlaveID;
        private System.Windows.Forms.ComboBox cbSpeed;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        public PortGMUControl()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            ControlShow("lbComment", false);
            // Limits the spinner to node IDs 1 through 127.
            udSlaveID.Minimum = 1;
            udSlaveID.Maximum = 127;
            cbSpeed.Items.Clear();
            cbSpeed.Items.Add("1000Kbps");
            cbSpeed.Items.Add("800Kbps");
            cbSpeed.Items.Add("500Kbps");
            cbSpeed.Items.Add("250Kbps");
            cbSpeed.Items.Add("125Kbps");
            cbSpeed.Items.Add("50Kbps");
            // The position of each entry here must match the code array in DoDataExchange, so
            // reordering or inserting an entry changes which code is stored.
            cbSpeed.Items.Add("Auto");

            // These keys must equal the ones passed to DDX_Text and DDX_Combo.
            m_TitleTbl[String.Format("[gmu],{0}", "nodeid")] = lbSlaveID.Text;
            m_TitleTbl[String.Format("[gmu],{0}", "baudrate")] = lbSpeed.Text;

            Group = "guiportgmu";

        
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortGMUControl));
            this.bnDefault = new System.Windows.Forms.Button();
            this.udSlaveID = new System.Windows.Forms.NumericUpDown();
            this.lbSlaveID = new System.Windows.Forms.Label();
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.udSlaveID)).BeginInit();
            this.SuspendLayout();
            // 
            // bnDefault
            // 
            this.bnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
            this.bnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
            this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
            this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
            this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
            this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
            this.errorProvider1.SetError(this.bnDefault, resources.GetString("bnDefault.Error"));
            this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
            this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
            this.errorProvider1.SetIconAlignment(this.bnDefault, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bnDefault.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.bnDefault, ((int)(resources.GetObject("bnDefault.IconPadding"))));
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
            // udSlaveID
            // 
            this.udSlaveID.AccessibleDescription = ((string)(resources.GetObject("udSlaveID.AccessibleDescription")));
            this.udSlaveID.AccessibleName = ((string)(resources.GetObject("udSlaveID.AccessibleName")));
            this.udSlaveID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveID.Anchor")));
            this.udSlaveID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveID.Dock")));
            this.udSlaveID.Enabled = ((bool)(resources.GetObject("udSlaveID.Enabled")));
            this.errorProvider1.SetError(this.udSlaveID, resources.GetString("udSlaveID.Error"));
            this.udSlaveID.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveID.Font")));
            this.errorProvider1.SetIconAlignment(this.udSlaveID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("udSlaveID.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.udSlaveID, ((int)(resources.GetObject("udSlaveID.IconPadding"))));
            this.udSlaveID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveID.ImeMode")));
            this.udSlaveID.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveID.Location")));
            this.udSlaveID.Name = "udSlaveID";
            this.udSlaveID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveID.RightToLeft")));
            this.udSlaveID.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveID.Size")));
            this.udSlaveID.TabIndex = ((int)(resources.GetObject("udSlaveID.TabIndex")));
            this.udSlaveID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveID.TextAlign")));
            this.udSlaveID.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveID.ThousandsSeparator")));
            this.udSlaveID.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveID.UpDownAlign")));
            this.udSlaveID.Visible = ((bool)(resources.GetObject("udSlaveID.Visible")));
            // 
            // lbSlaveID
            // 
            this.lbSlaveID.AccessibleDescription = ((string)(resources.GetObject("lbSlaveID.AccessibleDescription")));
            this.lbSlaveID.AccessibleName = ((string)(resources.GetObject("lbSlaveID.AccessibleName")));
            this.lbSlaveID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveID.Anchor")));
            this.lbSlaveID.AutoSize = ((bool)(resources.GetObject("lbSlaveID.AutoSize")));
            this.lbSlaveID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveID.Dock")));
            this.lbSlaveID.Enabled = ((bool)(resources.GetObject("lbSlaveID.Enabled")));
            this.errorProvider1.SetError(this.lbSlaveID, resources.GetString("lbSlaveID.Error"));
            this.lbSlaveID.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveID.Font")));
            this.errorProvider1.SetIconAlignment(this.lbSlaveID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lbSlaveID.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lbSlaveID, ((int)(resources.GetObject("lbSlaveID.IconPadding"))));
            this.lbSlaveID.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveID.Image")));
            this.lbSlaveID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveID.ImageAlign")));
            this.lbSlaveID.ImageIndex = ((int)(resources.GetObject("lbSlaveID.ImageIndex")));
            this.lbSlaveID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveID.ImeMode")));
            this.lbSlaveID.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveID.Location")));
            this.lbSlaveID.Name = "lbSlaveID";
            this.lbSlaveID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveID.RightToLeft")));
            this.lbSlaveID.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveID.Size")));
            this.lbSlaveID.TabIndex = ((int)(resources.GetObject("lbSlaveID.TabIndex")));
            this.lbSlaveID.Text = resources.GetString("lbSlaveID.Text");
            this.lbSlaveID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveID.TextAlign")));
            this.lbSlaveID.Visible = ((bool)(resources.GetObject("lbSlaveID.Visible")));
            // 
            // cbSpeed
            // 
            this.cbSpeed.AccessibleDescription = ((string)(resources.GetObject("cbSpeed.AccessibleDescription")));
            this.cbSpeed.AccessibleName = ((string)(resources.GetObject("cbSpeed.AccessibleName")));
            this.cbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSpeed.Anchor")));
            this.cbSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSpeed.BackgroundImage")));
            this.cbSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSpeed.Dock")));
            this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeed.Enabled = ((bool)(resources.GetObject("cbSpeed.Enabled")));
            this.errorProvider1.SetError(this.cbSpeed, resources.GetString("cbSpeed.Error"));
            this.cbSpeed.Font = ((System.Drawing.Font)(resources.GetObject("cbSpeed.Font")));
            this.errorProvider1.SetIconAlignment(this.cbSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSpeed.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbSpeed, ((int)(resources.GetObject("cbSpeed.IconPadding"))));
            this.cbSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSpeed.ImeMode")));
            this.cbSpeed.IntegralHeight = ((bool)(resources.GetObject("cbSpeed.IntegralHeight")));
            this.cbSpeed.ItemHeight = ((int)(resources.GetObject("cbSpeed.ItemHeight")));
            this.cbSpeed.Location = ((System.Drawing.Point)(resources.GetObject("cbSpeed.Location")));
            this.cbSpeed.MaxDropDownItems = ((int)(resources.GetObject("cbSpeed.MaxDropDownItems")));
            this.cbSpeed.MaxLength = ((int)(resources.GetObject("cbSpeed.MaxLength")));
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSpeed.RightToLeft")));
            this.cbSpeed.Size = ((System.Drawing.Size)(resources.GetObject("cbSpeed.Size")));
            this.cbSpeed.TabIndex = ((int)(resources.GetObject("cbSpeed.TabIndex")));
            this.cbSpeed.Text = resources.GetString("cbSpeed.Text");
            this.cbSpeed.Visible = ((bool)(resources.GetObject("cbSpeed.Visible")));
            this.cbSpeed.SelectedIndexChanged += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // 
            // lbSpeed
            // 
            this.lbSpeed.AccessibleDescription = ((string)(resources.GetObject("lbSpeed.AccessibleDescription")));
            this.lbSpeed.AccessibleName = ((string)(resources.GetObject("lbSpeed.AccessibleName")));
            this.lbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSpeed.Anchor")));
            this.lbSpeed.AutoSize = ((bool)(resources.GetObject("lbSpeed.AutoSize")));
            this.lbSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSpeed.Dock")));
            this.lbSpeed.Enabled = ((bool)(resources.GetObject("lbSpeed.Enabled")));
            this.errorProvider1.SetError(this.lbSpeed, resources.GetString("lbSpeed.Error"));
            this.lbSpeed.Font = ((System.Drawing.Font)(resources.GetObject("lbSpeed.Font")));
            this.errorProvider1.SetIconAlignment(this.lbSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lbSpeed.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lbSpeed, ((int)(resources.GetObject("lbSpeed.IconPadding"))));
            this.lbSpeed.Image = ((System.Drawing.Image)(resources.GetObject("lbSpeed.Image")));
            this.lbSpeed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSpeed.ImageAlign")));
            this.lbSpeed.ImageIndex = ((int)(resources.GetObject("lbSpeed.ImageIndex")));
            this.lbSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSpeed.ImeMode")));
            this.lbSpeed.Location = ((System.Drawing.Point)(resources.GetObject("lbSpeed.Location")));
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSpeed.RightToLeft")));
            this.lbSpeed.Size = ((System.Drawing.Size)(resources.GetObject("lbSpeed.Size")));
            this.lbSpeed.TabIndex = ((int)(resources.GetObject("lbSpeed.TabIndex")));
            this.lbSpeed.Text = resources.GetString("lbSpeed.Text");
            this.lbSpeed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSpeed.TextAlign")));
            this.lbSpeed.Visible = ((bool)(resources.GetObject("lbSpeed.Visible")));
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // PortGMUControl
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.cbSpeed);
            this.Controls.Add(this.lbSpeed);
            this.Controls.Add(this.udSlaveID);
            this.Controls.Add(this.lbSlaveID);
            this.Controls.Add(this.bnDefault);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.errorProvider1.SetError(this, resources.GetString("$this.Error"));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.errorProvider1.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PortGMUControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.udSlaveID)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public override UInt32 DoDataExchange( Boolean bSave )
	    {
           
            // Validation runs only when saving, so loading skips it.
            if (bSave &&!CheckValueBeforeSave(udSlaveID))
            {
                string strResourceName = String.Format("{0}.String", this.GetType().Namespace);
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(strResourceName, System.Reflection.Assembly.GetExecutingAssembly());
		        
                string strMessage = resources.GetString("SlaveIDError") + " " + udSlaveID.Minimum.ToString() + "-" + udSlaveID.Maximum.ToString();
               
                MessageBox.Show(strMessage, resources.GetString("Name"));

                udSlaveID.Focus();
                // Returns 0xFFFF as the failure result, before either DDX call, so nothing is
                // written.
                return 0xFFFF;
            }

            // DDX_Combo maps by index: selecting "125Kbps" (index 4) stores "04", and "Auto"
            // (index 6) stores "09".
            DDX_Text(bSave, udSlaveID, String.Format("[gmu],{0}", "nodeid"));
            //[GMU] BAUDRATE(BR_1000KBPS-00,BR_800KBPS-01, BR_500KBPS-02,BR_250KBPS-03,BR_125KBPS-04,BR_50KBPS-06)
            DDX_Combo( bSave, cbSpeed, String.Format("[gmu],{0}","baudrate"), new string[7] { "00", "01", "02","03","04","06","09"});
         
	        return 0;
	    }

        private void bnDefault_Click(object sender, EventArgs e)
        {
            SetDefaultValue(true);
        }

        /// <summary>
        /// Returns false when the text does not convert to a UInt16. That covers empty,
        /// non-numeric, negative or above-65535 text, where the conversion throws.
        /// </summary>
        private bool CheckValueBeforeSave(NumericUpDown udCheckItem)
        {
            try
            {
                Convert.ToUInt16(udCheckItem.Text);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private void cbSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares against the literal "Auto" added in the constructor, so both must change
            // together.
            if (cbSpeed.Text == "Auto")
            {
                string strResourceName = String.Format("{0}.String", this.GetType().Namespace);
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(strResourceName, System.Reflection.Assembly.GetExecutingAssembly());

                errorProvider1.SetError(cbSpeed, resources.GetString("AutoBaudSelected"));
            }
            else
            {
                // An empty string clears the icon.
                errorProvider1.SetError(cbSpeed, "");
            }
        }
    }

    #region struct
    /// <summary>
    /// Pairs a 32-bit object index with a 16-bit length.
    /// </summary>
    public struct CANOPENS_CUSTOM_CONFIG
    {
        public UInt32 m_ulObjectIndex;
        public UInt16 m_usLength;
    }
    #endregion
}
