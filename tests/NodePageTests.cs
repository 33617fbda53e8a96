/*
 * These tests cover the node page's domain object list. Rows reads each row as "index length".
 * EditRow selects one row and answers the entry dialog through Host.Modal: it records what the
 * dialog shows, sets the length, and presses OK or Cancel. After UpdateData(true), the tests check
 * the stored settings: a two-digit domaincnt, one "index,length" per domainNN slot with the length
 * in four digits, and "----,----" in each unused slot. They also check what the page refuses: a
 * first object other than 20, a total over 3072, deleting the last object, and editing with no row
 * selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.CANOPENS;
using Xunit;

public class NodePageTests
{
	static string[] Rows(MachineGMUControl page)
	{
		// Column 1 of each row holds the length.
		return page.listView1.Items.Cast<ListViewItem>().Select(row => row.Text + " " + row.SubItems[1].Text).ToArray();
	}

	// Sets the length in the entry dialog and presses OK or Cancel; returns what the dialog showed.
	static string EditRow(MachineGMUControl page, int row, int length, bool ok)
	{
		// The selection is cleared first so that only the chosen row is edited.
		page.listView1.SelectedItems.Clear();
		page.listView1.Items[row].Selected = true;
		string shown = null;
		Host.Modal(() => Host.Click(page, "lnkEdit"), dialog =>
		{
			Control[] parts = dialog.Controls.Cast<Control>().ToArray();
			shown = parts.OfType<TextBox>().Single().Text + " " + parts.OfType<NumericUpDown>().Single().Value;
			parts.OfType<NumericUpDown>().Single().Value = length;
			// Cancel leaves the row as it was; row 2 stays at 20 below.
			parts.OfType<Button>().Single(b => b.Text == (ok ? "OK" : "Cancel")).PerformClick();
		});
		return shown;
	}

	[Fact]
	public void AddsEditsAndSavesDomainObjects()
	{
		DriverApi api = Host.Api();
		MachineGMUControl page = Host.Open(new MachineGMUControl(), api);
		// The shipped defaults give a single object, 2200H, of length 20.
		Assert.Equal(new[] { "2200H 20" }, Rows(page));
		// Each Add appends the next index with length 20, so two clicks add 2201H and 2202H.
		Host.Click(page, "lnkAdd");
		Host.Click(page, "lnkAdd");
		Assert.Equal("2201H 20", EditRow(page, 1, 300, true));
		Assert.Equal("2202H 20", EditRow(page, 2, 400, false));
		// Address mode index 1 is stored as model "1", which the summary shows as IEC61131.
		Host.Get<ComboBox>(page, "cbAddressMode").SelectedIndex = 1;

		Assert.Equal(0u, page.UpdateData(true));
		Assert.Equal(new[] { "2200H 20", "2201H 300", "2202H 20" }, Rows(page));
		Assert.Equal("1", api["[node],model"]);
		Assert.Equal("03", api["[node],domaincnt"]);
		// Lengths are stored in four digits, so 300 becomes "0300".
		Assert.Equal("2201,0300", api["[node],domain02"]);
		Assert.Equal("2202,0020", api["[node],domain03"]);
		Assert.Equal("----,----", api["[node],domain04"]);

		// Default restores the one-row list and model "0".
		Host.Click(page, "bnDefault");
		Assert.Equal(new[] { "2200H 20" }, Rows(page));
		Assert.Equal("0", api["[node],model"]);
	}

	[Fact]
	public void KeepsTheFirstObjectAtTwentyAndTheTotalWithinTheCap()
	{
		// The total is 20 + 5 × 512 + 480 = 3060, so 12 is left under the 3072 cap.
		DriverApi api = Host.Api("[node],domaincnt=07", "[node],domain02=2201,0512", "[node],domain03=2202,0512",
			"[node],domain04=2203,0512", "[node],domain05=2204,0512", "[node],domain06=2205,0512", "[node],domain07=2206,0480");
		MachineGMUControl page = Host.Open(new MachineGMUControl(), api);

		// The first row accepts 5 in the dialog but keeps 20.
		EditRow(page, 0, 5, true);
		Assert.Equal("2200H 20", Rows(page)[0]);

		// 3072 - 3060 = 12 is left for the eighth object, after which Add is disabled.
		Host.Click(page, "lnkAdd");
		Assert.Equal("2207H 12", Rows(page)[7]);
		Assert.False(Host.Get<LinkLabel>(page, "lnkAdd").Enabled);

		// Raising an object past the total cuts it to what is left, with a message.
		page.listView1.Items[7].Selected = true;
		// Two windows open in turn: the "Length" dialog, where 100 is more than the 12 left, then
		// an "Information" message that the second answer closes.
		Assert.Equal("Length|Information", Host.Modal(() => Host.Click(page, "lnkEdit"), dialog =>
		{
			dialog.Controls.OfType<NumericUpDown>().Single().Value = 100;
			dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
		}, message => message.Close()));
		Assert.Equal("2207H 12", Rows(page)[7]);

		// With the total at the cap, Add refuses with a message.
		Host.Click(page, "lnkDelete");
		EditRow(page, 6, 492, true);
		Assert.Equal("Total length", Host.Modal(() => Host.Click(page, "lnkAdd")));
		Assert.Equal(7, Rows(page).Length);
	}

	[Fact]
	public void RefusesToDeleteTheLastObjectOrEditWithoutSelection()
	{
		// The first Delete leaves only 2200H. The second is refused with a message, since one
		// object must remain.
		MachineGMUControl page = Host.Open(new MachineGMUControl(), Host.Api("[node],domaincnt=02", "[node],domain02=2201,0030"));
		Host.Click(page, "lnkDelete");
		Assert.Equal(new[] { "2200H 20" }, Rows(page));
		Assert.Equal("Information", Host.Modal(() => Host.Click(page, "lnkDelete")));
		Assert.Equal(new[] { "2200H 20" }, Rows(page));

		page.listView1.SelectedItems.Clear();
		Assert.Equal("Information", Host.Modal(() => Host.Click(page, "lnkEdit")));
	}

	[Fact]
	public void DiscardsAStoredListWhoseFirstLengthIsOver512()
	{
		// A first length of 600 discards the whole stored list, domain02 included, and the default
		// single row loads instead.
		MachineGMUControl page = Host.Open(new MachineGMUControl(), Host.Api("[node],domaincnt=02",
			"[node],domain01=2200,0600", "[node],domain02=2201,0030"));
		Assert.Equal(new[] { "2200H 20" }, Rows(page));
	}
}
