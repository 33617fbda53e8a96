// Stand-in for the host editor's base class of driver pages: the settings exchange (DDX), the
// defaults, the summary and the Closed event that the host handles. The host itself is not part
// of this project.
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverControl : UserControl
	{
		public DriverApi m_api;
		// settings key -> title
		public Hashtable m_TitleTbl = new Hashtable();
		public bool m_IsSummary = false;
		// "title: value" lines collected in summary mode
		public ArrayList m_Summary = new ArrayList();
		public event EventHandler Closed;

		private string m_Group;
		private Label lbComment;

		public DriverControl()
		{
			lbComment = new Label();
			lbComment.Name = "lbComment";
			lbComment.AutoSize = true;
			lbComment.Dock = DockStyle.Bottom;
			Controls.Add(lbComment);
		}

		public virtual string Group
		{
			get { return m_Group; }
			set { m_Group = value; }
		}

		// Returns 0 when the exchange completed.
		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		public uint UpdateData(bool bSave)
		{
			return DoDataExchange(bSave);
		}

		public void DDX_Text(bool bSave, Control control, string key)
		{
			NumericUpDown number = control as NumericUpDown;
			if (bSave)
				m_api[key] = number != null ? number.Value.ToString() : control.Text;
			else
			{
				if (number != null)
					number.Value = decimal.Parse((string)m_api[key]);
				else
					control.Text = (string)m_api[key];
				if (m_IsSummary)
					AddSummary(key, control.Text);
			}
		}

		// codes[i] is the setting stored for the combo's item i.
		public void DDX_Combo(bool bSave, ComboBox combo, string key, string[] codes)
		{
			if (bSave)
			{
				if (combo.SelectedIndex >= 0)
					m_api[key] = codes[combo.SelectedIndex];
			}
			else
			{
				combo.SelectedIndex = Array.IndexOf(codes, (string)m_api[key]);
				if (m_IsSummary)
					AddSummary(key, combo.Text);
			}
		}

		public void SetDefaultValue(bool bUpdate)
		{
			foreach (string key in m_TitleTbl.Keys)
				m_api[key] = m_api.GetDefault(key);
			if (bUpdate)
				UpdateData(false);
		}

		public Control ControlGet(string name)
		{
			Control[] found = Controls.Find(name, true);
			return found.Length > 0 ? found[0] : null;
		}

		public void ControlShow(string name, bool bShow)
		{
			Control control = ControlGet(name);
			if (control != null)
				control.Visible = bShow;
		}

		public void PerformClosed(object sender, EventArgs e)
		{
			if (Closed != null)
				Closed(sender, e);
		}

		public void AddSummary(string key, string value)
		{
			string title = m_TitleTbl.ContainsKey(key) ? (string)m_TitleTbl[key] : key;
			m_Summary.Add(title + ": " + value);
		}
	}
}
