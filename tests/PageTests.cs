/*
 * These tests check that the port page loads and saves its node ID and baud rate, shows the auto
 * baud warning and refuses a blank node ID. They also check that summary mode fills m_Summary for
 * both pages. Parallel runs are turned off because the pages are shown on real forms, and
 * Host.Modal scans every open form, so tests running together could answer each other's dialogs.
 */
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.CANOPENS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PortPageTests
{
	[Fact]
	public void SavesNodeIdAndBaudRate()
	{
		DriverApi api = Host.Api();
		PortGMUControl page = Host.Open(new PortGMUControl(), api);
		NumericUpDown id = Host.Get<NumericUpDown>(page, "udSlaveID");
		ComboBox speed = Host.Get<ComboBox>(page, "cbSpeed");
		// The shipped defaults give node 1 at 500Kbps.
		Assert.Equal(1m, id.Value);
		Assert.Equal("500Kbps", speed.Text);

		id.Value = 42;
		speed.SelectedIndex = 6;
		Assert.Equal(0u, page.UpdateData(true));
		Assert.Equal("42", api["[gmu],nodeid"]);
		// The baud rate is stored as a code, not as the combo's index: index 6 is saved as "09".
		Assert.Equal("09", api["[gmu],baudrate"]);

		// Default writes the shipped values back to the settings and reloads the controls.
		Host.Click(page, "bnDefault");
		Assert.Equal("1", api["[gmu],nodeid"]);
		Assert.Equal(1m, id.Value);
		Assert.Equal("500Kbps", speed.Text);
	}

	[Fact]
	public void AutoBaudRateWarns()
	{
		PortGMUControl page = Host.Open(new PortGMUControl(), Host.Api());
		ComboBox speed = Host.Get<ComboBox>(page, "cbSpeed");
		// Index 6 sets the warning; index 3 clears it, and choosing 6 again sets it again.
		speed.SelectedIndex = 6;
		ErrorProvider warning = (ErrorProvider)typeof(PortGMUControl).GetField("errorProvider1",
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
		Assert.StartsWith("Auto baud rate", warning.GetError(speed));
		speed.SelectedIndex = 3;
		Assert.Equal("", warning.GetError(speed));
		speed.SelectedIndex = 6;
		Assert.StartsWith("Auto baud rate", warning.GetError(speed));
	}

	[Fact]
	public void NonNumericNodeIdIsRefusedWithAMessage()
	{
		DriverApi api = Host.Api("[gmu],nodeid=7");
		PortGMUControl page = Host.Open(new PortGMUControl(), api);
		// The user has cleared the field and not yet left it.
		foreach (Control part in Host.Get<NumericUpDown>(page, "udSlaveID").Controls)
			if (part is TextBox)
				part.Text = "";
		uint result = 0;
		// The refused save shows a message captioned "CANopen Slave" and returns 0xFFFF, and the
		// stored "7" is kept.
		Assert.Equal("CANopen Slave", Host.Modal(() => result = page.UpdateData(true)));
		Assert.Equal(0xFFFFu, result);
		Assert.Equal("7", api["[gmu],nodeid"]);
	}
}

public class SummaryTests
{
	[Fact]
	public void ListsPortAndNodeSettings()
	{
		// Model "1" shows as IEC61131. A length of 1000 is listed as stored, because the summary
		// only loads and never checks.
		DriverApi api = Host.Api("[node],model=1", "[node],domaincnt=02", "[node],domain02=2201,1000");
		DriverControl port = new PortGMUControl();
		DriverControl node = new MachineGMUControl();
		foreach (DriverControl page in new DriverControl[] { port, node })
		{
			page.m_api = api;
			page.m_IsSummary = true;
			page.UpdateData(false);
		}
		// Lines come in the order the pages load their fields, each under its title from the title
		// table.
		Assert.Equal(new object[] { "Slave node ID: 1", "Baud rate: 500Kbps" }, port.m_Summary.ToArray());
		Assert.Equal(new object[] { "Address mode: IEC61131", "Domain object count: 2", "Object index: 2200", "Length: 20",
			"Object index: 2201", "Length: 1000" }, node.m_Summary.ToArray());
	}
}
