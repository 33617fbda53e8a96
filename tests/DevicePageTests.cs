/*
 * These tests open the device-address page the way the host does, then check what it shows and
 * what Enter stores. Open lays the node's model and domain count over the shipped defaults and
 * copies the model into dev,model. It then stores the address and passes the page and group to
 * Host.Open, which loads it. The tests press keypad buttons by name, or type into the address box,
 * and check dev,address after Enter. They also count Closed: one for a valid entry, none
 * otherwise. Shown joins the area combo's text with whichever of the DG list or the address box is
 * visible.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.CANOPENS;
using Xunit;

public class DevicePageTests
{
	// As the host opens the address dialog: dev,model from [node],model, then Group, then load.
	static DeviceControl Open(string model, string group, string address, out DriverApi api, string domains = "01")
	{
		// A domain count of "01" leaves only the first domain object; "08" lists all eight.
		api = Host.Api("[node],model=" + model, "[node],domaincnt=" + domains);
		api["dev,model"] = api["[node],model"];
		api["dev,address"] = address;
		return Host.Open(new DeviceControl(), api, group);
	}

	static string Shown(DeviceControl page)
	{
		ComboBox dg = Host.Get<ComboBox>(page, "comboBox1");
		return Host.Get<ComboBox>(page, "ComboDeviceType").Text + " " + (dg.Visible ? dg.Text : Host.Get<TextBox>(page, "EditAddress").Text);
	}

	[Fact]
	public void KeypadEntryIsStoredNormalisedAndCloses()
	{
		DriverApi api;
		DeviceControl page = Open("0", "guibitdevice", "2010H005.3", out api);
		Assert.Equal("2010H 005.3", Shown(page));
		int closed = 0;
		page.Closed += delegate { closed++; };

		// Traced: Clr empties the box, 1 and 2 give "12", Sep adds ".", 4 and 7 give "12.47", and
		// Back drops the 7.
		foreach (string key in new[] { "BtnClr", "Btn1", "Btn2", "BtnSep", "Btn4", "Btn7", "BtnBack" })
			Host.Click(page, key);
		Assert.Equal("12.4", Host.Get<TextBox>(page, "EditAddress").Text);
		Host.Click(page, "BtnEnt");
		Assert.Equal(1, closed);
		// Enter stores the area prefix and the number padded to three digits, so "12.4" in area
		// 2010H becomes "2010H012.4".
		Assert.Equal("2010H012.4", api["dev,address"]);
	}

	[Fact]
	public void EnterWithoutAValidAddressStays()
	{
		DriverApi api;
		DeviceControl page = Open("1", "guibitdevice", "%QX001.2", out api);
		int closed = 0;
		page.Closed += delegate { closed++; };
		// Enter on an empty box is refused as well, and the stored address stays as loaded.
		Host.Click(page, "BtnClr");
		Host.Click(page, "BtnEnt");
		// A bit address needs its bit.
		Host.Get<TextBox>(page, "EditAddress").Text = "7";
		Host.Click(page, "BtnEnt");
		Assert.Equal(0, closed);
		Assert.Equal("%QX001.2", api["dev,address"]);
	}

	[Fact]
	public void ListsTheAreasOfEachGroupAndModel()
	{
		DriverApi api;
		// The domain areas are the lowercase hex of 0x2200 + i followed by H, giving 2200H to
		// 2207H.
		string[] domains = Enumerable.Range(0, 8).Select(i => (0x2200 + i).ToString("x") + "H").ToArray();
		Assert.Equal(new[] { "2000H", "2010H", "2100H", "2110H" }.Concat(domains),
			Host.Get<ComboBox>(Open("0", "guibitdevice", "", out api, "08"), "ComboDeviceType").Items.Cast<string>());
		Assert.Equal(new[] { "%IW", "%QW", "DG" }.Concat(Enumerable.Range(0, 8).Select(i => "%M" + i + "W")),
			Host.Get<ComboBox>(Open("1", "guiworddevice", "", out api, "08"), "ComboDeviceType").Items.Cast<string>());
		// The system page lists only the domain objects the node has; with the count at "01" that
		// is %M0W alone.
		Assert.Equal(new[] { "%M0W" },
			Host.Get<ComboBox>(Open("1", "guidsystemdevice", "", out api), "ComboDeviceType").Items.Cast<string>());
	}

	/// <summary>
	/// "DG004" shows as "DG DG004" because the DG list's entry replaces the address box.
	/// "2000H128.0" fails because area 2000H ends at 127.
	/// </summary>
	[Theory]
	[InlineData("1", "guibitdevice", "%IX012.3", "%IX 012.3")]
	[InlineData("0", "guiworddevice", "2110H127", "2110H 127")]
	[InlineData("0", "guiworddevice", "DG004", "DG DG004")]
	[InlineData("0", "guidsystemdevice", "2200H009", "2200H 009")]
	// What does not parse, is in a domain the node does not have, or is not a system device on the
	// system page, loads the default.
	[InlineData("0", "guiworddevice", "2203H005", "2000H 000")]
	[InlineData("0", "guibitdevice", "2000H128.0", "2000H 000.0")]
	[InlineData("0", "guidsystemdevice", "2000H001", "2200H 000")]
	public void LoadsAStoredAddress(string model, string group, string address, string shown)
	{
		DriverApi api;
		Assert.Equal(shown, Shown(Open(model, group, address, out api)));
	}

	[Fact]
	public void EnterStoresDgAndSystemAddresses()
	{
		DriverApi api;
		DeviceControl page = Open("0", "guiworddevice", "DG004", out api);
		// DG takes its entry from the list, so the hidden address box may be empty.
		Host.Click(page, "BtnClr");
		// The DG list's index 2 is stored as "DG002", padded like any other number.
		Host.Get<ComboBox>(page, "comboBox1").SelectedIndex = 2;
		Host.Click(page, "BtnEnt");
		Assert.Equal("DG002", api["dev,address"]);

		page = Open("1", "guidsystemdevice", "%M0W001", out api);
		Host.Get<TextBox>(page, "EditAddress").Text = "42";
		Host.Click(page, "BtnEnt");
		// A typed "42" is padded to three digits after the %M0W prefix.
		Assert.Equal("%M0W042", api["dev,address"]);
	}
}
