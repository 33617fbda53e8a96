/*
 * A fixed-size dialog shows one domain object's index read-only and lets its length be set within
 * 1 to 512. The caller passes the entry and the list page to SetCurrentValue, which copies the
 * list's column titles into the caption and labels, shows the dialog, and after OK reads
 * GetNewValue. The entry is held in stCustomConfig between those two calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.CANOPENS
{
	/// <summary>
	/// Edits the length of one domain object of MachineGMUControl's list.
	/// </summary>
	public class CANOPENS_ConfEntryForm : Form
	{
		private System.Windows.Forms.Label lbObjectIndex;
		private System.Windows.Forms.TextBox tbObjectIndex;
		private System.Windows.Forms.Label lbLength;
		private System.Windows.Forms.NumericUpDown udLength;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.Button bnCancel;

		private CANOPENS_CUSTOM_CONFIG stCustomConfig;

		public CANOPENS_ConfEntryForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lbObjectIndex = new System.Windows.Forms.Label();
			this.tbObjectIndex = new System.Windows.Forms.TextBox();
			this.lbLength = new System.Windows.Forms.Label();
			this.udLength = new System.Windows.Forms.NumericUpDown();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udLength)).BeginInit();
			this.SuspendLayout();
			this.lbObjectIndex.Location = new System.Drawing.Point(12, 15);
			this.lbObjectIndex.Size = new System.Drawing.Size(100, 20);
			this.tbObjectIndex.Location = new System.Drawing.Point(120, 12);
			this.tbObjectIndex.Size = new System.Drawing.Size(100, 20);
			this.tbObjectIndex.ReadOnly = true;
			this.tbObjectIndex.TabStop = false;
			this.lbLength.Location = new System.Drawing.Point(12, 45);
			this.lbLength.Size = new System.Drawing.Size(100, 20);
			this.udLength.Location = new System.Drawing.Point(120, 42);
			this.udLength.Size = new System.Drawing.Size(100, 20);
			this.udLength.Minimum = 1;
			this.udLength.Maximum = 512;
			this.udLength.TabIndex = 0;
			this.bnOK.Location = new System.Drawing.Point(40, 80);
			this.bnOK.Size = new System.Drawing.Size(80, 25);
			this.bnOK.Text = "OK";
			this.bnOK.TabIndex = 1;
			this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnCancel.Location = new System.Drawing.Point(130, 80);
			this.bnCancel.Size = new System.Drawing.Size(80, 25);
			this.bnCancel.Text = "Cancel";
			this.bnCancel.TabIndex = 2;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.AcceptButton = this.bnOK;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(240, 120);
			this.Controls.Add(this.lbObjectIndex);
			this.Controls.Add(this.tbObjectIndex);
			this.Controls.Add(this.lbLength);
			this.Controls.Add(this.udLength);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.bnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.udLength)).EndInit();
			this.ResumeLayout(false);
		}

		public void SetCurrentValue(CANOPENS_CUSTOM_CONFIG stConfig, MachineGMUControl owner)
		{
			stCustomConfig = stConfig;
			this.Text = owner.colObjLength.Text;
			lbObjectIndex.Text = owner.colObjectIndex.Text;
			lbLength.Text = owner.colObjLength.Text;
			// The index is shown as the list shows it.
			tbObjectIndex.Text = System.Convert.ToString(stConfig.m_ulObjectIndex, 16) + 'H';
			// NumericUpDown.Value throws outside Minimum..Maximum, so the stored length is clamped
			// first: a stored 600 shows as 512 and a stored 0 as 1.
			udLength.Value = Math.Max(udLength.Minimum, Math.Min(udLength.Maximum, stConfig.m_usLength));
		}

		public CANOPENS_CUSTOM_CONFIG GetNewValue()
		{
			// Only the length is taken from the dialog; the object index comes back as
			// SetCurrentValue received it.
			stCustomConfig.m_usLength = (ushort)udLength.Value;
			return stCustomConfig;
		}
	}
}
