// Does the host editor's part for one page of the driver: creates the driver API from the default
// settings (and a settings file, if given), hands it to the page, loads the page and shows it.
using System;
using System.IO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.CANOPENS;

static class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		// With no arguments the command is empty, which fails the check below and prints the
		// usage.
		string command = args.Length > 0 ? args[0] : "";
		// The device command takes the group in args[1] and the address in args[2], so its
		// settings file sits at index 3; the other commands take it at index 1.
		int fileArg = command == "device" ? 3 : 1;
		// For "device guibitdevice 2010H005.3", args.Length is 3 and fileArg is 3, so the check
		// passes and no settings file is read.
		if ((command != "port" && command != "machine" && command != "device" && command != "summary") || args.Length < fileArg)
		{
			Console.Error.WriteLine("usage: Example port|machine|summary [SETTINGS.ini]\n       Example device guibitdevice|guiworddevice|guidsystemdevice ADDRESS [SETTINGS.ini]");
			return 2;
		}
		// The constructor records the shipped values as defaults before the optional file overlays
		// them, so GetDefault still returns the shipped values.
		DriverApi api = new DriverApi(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CANOPENS.ini"));
		if (args.Length > fileArg)
			api.Load(args[fileArg]);

		if (command == "summary")
		{
			// With m_IsSummary set, each DDX call during the load appends a "title: value" line,
			// so the port lines print before the node lines.
			foreach (DriverControl page in new DriverControl[] { new PortGMUControl(), new MachineGMUControl() })
			{
				page.m_api = api;
				page.m_IsSummary = true;
				page.UpdateData(false);
				foreach (string line in page.m_Summary)
					Console.WriteLine(line);
			}
			return 0;
		}

		Form form = new Form();
		form.Text = "CANOPENS " + command;
		DriverControl control;
		if (command == "device")
		{
			// The host copies the node's model into dev,model before the address, and the device
			// page reads both.
			api["dev,model"] = api["[node],model"];
			api["dev,address"] = args[2];
			control = new DeviceControl();
			control.m_api = api;
			control.Group = args[1];
			// The device page closes itself through Closed, which prints the stored address.
			control.Closed += delegate
			{
				Console.WriteLine("dev,address=" + api["dev,address"]);
				form.Close();
			};
		}
		else
		{
			control = command == "port" ? (DriverControl)new PortGMUControl() : new MachineGMUControl();
			control.m_api = api;
			Button ok = new Button();
			ok.Text = "OK";
			// The button sits right-aligned 8 pixels below the page; 41 in the ClientSize below is
			// 8 + 25 + 8.
			ok.SetBounds(control.Width - 88, control.Height + 8, 80, 25);
			ok.Click += delegate
			{
				// A nonzero result means the page refused the save, so the form stays open.
				if (control.UpdateData(true) != 0)
					return;
				foreach (string key in api.Keys)
					Console.WriteLine(key + "=" + api[key]);
				form.Close();
			};
			form.Controls.Add(ok);
			form.AcceptButton = ok;
		}
		// The controls are filled from the settings before the form first shows.
		control.UpdateData(false);
		form.Controls.Add(control);
		form.ClientSize = new System.Drawing.Size(control.Width, control.Bottom + (command == "device" ? 0 : 41));
		Application.Run(form);
		return 0;
	}
}
