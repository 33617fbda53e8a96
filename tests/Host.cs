using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

// Does the host's part for the tests, as example/Program.cs does for a user.
static class Host
{
	// The driver API from the shipped defaults, with "key=value" settings laid over them.
	public static DriverApi Api(params string[] settings)
	{
		DriverApi api = new DriverApi(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CANOPENS.ini"));
		foreach (string setting in settings)
			api[setting.Substring(0, setting.IndexOf('='))] = setting.Substring(setting.IndexOf('=') + 1);
		return api;
	}

	public static T Open<T>(T page, DriverApi api, string group = null) where T : DriverControl
	{
		page.m_api = api;
		if (group != null)
			page.Group = group;
		page.UpdateData(false);
		Form form = new Form();
		form.Controls.Add(page);
		form.Show();
		return page;
	}

	public static T Get<T>(DriverControl page, string name) where T : Control
	{
		return (T)page.ControlGet(name);
	}

	public static void Click(DriverControl page, string name)
	{
		Control control = page.ControlGet(name);
		if (control is LinkLabel)
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(control, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]) });
		else
			((Button)control).PerformClick();
	}

	// Runs action; each modal window it opens (a message box or a dialog) is handed to the next of
	// answers, or closed when none are given. Returns the windows' captions, joined by '|'.
	public static string Modal(Action action, params Action<Form>[] answers)
	{
		if (answers.Length == 0)
			answers = new Action<Form>[] { form => form.Close() };
		string captions = null;
		int answered = 0;
		Form last = null;
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Modal && form.Visible && form != last && answered < answers.Length)
				{
					last = form;
					captions = captions == null ? form.Text : captions + "|" + form.Text;
					answers[answered++](form);
					break;
				}
			}
		};
		timer.Start();
		action();
		timer.Dispose();
		return captions;
	}
}
