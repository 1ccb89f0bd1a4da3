/*
 * Drives MainForm through its controls: it adds account rows with flags and Base64 JSON settings
 * in the hidden kz column, selects rows, clicks Save and Export, and reads back the control values
 * and exported files. Because xUnit creates a new instance of the class for each test, every test
 * gets a fresh form and grid. The form must be shown so that selection and row events fire.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using Xunit;

public class MainFormTests : IDisposable
{
	/// <summary>
	/// Built once per test, because xUnit creates a new instance of this class for each test.
	/// </summary>
	private readonly MainForm form = new MainForm();

	private readonly DataGridView grid;

	public MainFormTests()
	{
		// Showing the form creates the control handles; without them, setting CurrentCell would
		// not raise SelectionChanged.
		form.Show();
		grid = Find<DataGridView>("resultsGrid");
	}

	public void Dispose()
	{
		form.Dispose();
	}

	private T Find<T>(string name) where T : Control
	{
		// Searches nested controls, such as those inside the tab pages. Single throws if the name
		// is missing or appears more than once.
		return (T)form.Controls.Find(name, true).Single();
	}

	private static string Stored(Settings2 settings)
	{
		// Encodes settings as Base64 of UTF-8 JSON, the form the hidden column holds.
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(settings)));
	}

	private int AddRow(string account, string stored, params string[] flagColumns)
	{
		int index = grid.Rows.Add();
		grid.Rows[index].Cells[1].Value = account;
		// Null stored settings leave the cell empty, which the form loads as defaults.
		grid.Rows[index].Cells[UiText.kz].Value = stored;
		foreach (string column in flagColumns)
			grid.Rows[index].Cells[column].Value = true;
		return index;
	}

	private void Select(int rowIndex)
	{
		// Moving the current cell changes the selection, so the form loads that row's settings.
		grid.CurrentCell = grid.Rows[rowIndex].Cells[1];
	}

	[Fact]
	public void SelectingARowFillsItsSettingsAndShowsItsModesPage()
	{
		int nami = AddRow("nami", Stored(new Settings2 { NamiPartySize = 3, NamiRequiredKeys = 4 }), UiText.lb);
		int ttvt = AddRow("ttvt", Stored(new Settings2 { TtvtPartySize = 5, TtvtMergeBook = true }), UiText.ld);

		Select(nami);
		// Tab order is chest, train, Nami, LienTang, Ttvt, so the lb flag selects page 2 and ld
		// selects page 4.
		Assert.Equal(2, Find<TabControl>("mainTabs").SelectedIndex);
		Assert.Equal(3, Find<NumericUpDown>("namiPartySizeUpDown").Value);
		Assert.Equal(4, Find<NumericUpDown>("namiRequiredKeysUpDown").Value);

		Select(ttvt);
		Assert.Equal(4, Find<TabControl>("mainTabs").SelectedIndex);
		Assert.Equal(5, Find<NumericUpDown>("ttvtPartySizeUpDown").Value);
		Assert.True(Find<CheckBox>("ttvtMergeBookCheckBox").Checked);
	}

	[Fact]
	public void SavedSettingsComeBackWhenTheRowIsSelectedAgain()
	{
		int first = AddRow("first", null, UiText.b735dbe1);
		int second = AddRow("second", null, UiText.b735dbe1);

		Select(first);
		Find<TextBox>("trainMapTextBox").Text = "map-a";
		Find<NumericUpDown>("trainZoneUpDown").Value = 7;
		Find<CheckBox>("trainRepeatQuestCheckBox").Checked = true;
		Find<Button>("saveButton").PerformClick();

		Select(second);
		// The second row has nothing stored, so its map shows the default le instead of the first
		// row's "map-a".
		Assert.Equal(UiText.le, Find<TextBox>("trainMapTextBox").Text);
		Select(first);
		Assert.Equal("map-a", Find<TextBox>("trainMapTextBox").Text);
		Assert.Equal(7, Find<NumericUpDown>("trainZoneUpDown").Value);
		Assert.True(Find<CheckBox>("trainRepeatQuestCheckBox").Checked);
		// Saving also writes the account name into the row header.
		Assert.Equal("first", grid.Rows[first].HeaderCell.Value);
	}

	[Fact]
	public void ARowTheUserAddsGetsTheKqFlag()
	{
		// The grid's empty new row; typing into it makes it a real row and raises the handlers
		// that set default values.
		int added = grid.NewRowIndex;
		grid.CurrentCell = grid.Rows[added].Cells[1];
		grid.BeginEdit(true);
		grid.EditingControl.Text = "new account";
		grid.EndEdit();

		Assert.Equal(true, grid.Rows[added].Cells[UiText.b735dbe1].Value);
	}

	private static readonly string ProgramFolder = Path.GetDirectoryName(Application.ExecutablePath);

	private void Export()
	{
		// Removes old outputs first, so a file left by an earlier run cannot satisfy the checks.
		File.Delete(Path.Combine(ProgramFolder, UiText.kq));
		if (Directory.Exists(Path.Combine(ProgramFolder, UiText.e25a1059)))
			Directory.Delete(Path.Combine(ProgramFolder, UiText.e25a1059), true);
		Find<Button>("exportButton").PerformClick();
	}

	private static string[][] ExportedLines(string mode)
	{
		// The train export sits directly in the program folder, and every other mode's file is
		// inside the e25a1059 folder.
		string path = Path.Combine(ProgramFolder, mode == UiText.kq ? mode : Path.Combine(UiText.e25a1059, mode));
		return File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('|')).ToArray() : new string[0][];
	}

	[Fact]
	public void ExportWritesOneLinePerAccountInItsModesLayout()
	{
		AddRow("kq account", null, UiText.b735dbe1);
		AddRow("kp account", Stored(new Settings2 { NamiPartySize = 2 }), UiText.lb);
		AddRow("ttvt account", null, UiText.ld);
		AddRow("chest account", null, UiText.la);
		Export();

		string[] kq = ExportedLines(UiText.kq).Single();
		string[] kp = ExportedLines(UiText.kp).Single();
		Assert.Equal(new[] { "1", "kq account" }, kq.Take(2));
		// A Nami line holds the row number, the account, six empty fields and then the stored
		// NamiPartySize of 2.
		Assert.Equal(new[] { "2", "kp account", "", "", "", "", "", "", "2" }, kp.Take(9));
		// Each line ends with the separator, so splitting gives one empty part after the fields.
		Assert.Equal(new[] { 16, 11, 13, 13 }, new[] { kq, kp, ExportedLines(UiText.b8c25d80).Single(), ExportedLines(UiText.a0370ac1).Single() }.Select(fields => fields.Length));
		Assert.Equal(string.Empty, kq.Last());
		Assert.Equal(string.Empty, kp.Last());
	}

	[Theory]
	[InlineData(true, false, true)]
	[InlineData(false, false, false)]
	[InlineData(true, true, false)]
	public void AKqRowWithTheChestFlagExportsAsChestOnlyWhileTheChestWindowIsOpen(bool on, bool leaveOutThisHour, bool chest)
	{
		AddRow("both", null, UiText.b735dbe1, UiText.la);
		int hour = DateTime.Now.Hour;
		Find<CheckBox>("chestEnabledCheckBox").Checked = on;
		// From the next hour to the previous one: a window that runs over midnight and leaves out only this hour.
		Find<NumericUpDown>("chestFromHourUpDown").Value = leaveOutThisHour ? (hour + 1) % 24 : 0;
		// For example, at 14:xx the window runs from 15 to 13, which covers every hour except 14.
		Find<NumericUpDown>("chestToHourUpDown").Value = leaveOutThisHour ? (hour + 23) % 24 : 23;

		Export();
		// A row with both flags goes to exactly one file: chest when the window is on and includes
		// the current hour, and train otherwise.
		Assert.Equal(chest ? 1 : 0, ExportedLines(UiText.a0370ac1).Length);
		Assert.Equal(chest ? 0 : 1, ExportedLines(UiText.kq).Length);
	}

	[Fact]
	public void LoadingSettingsClampsNumbersAndFallsBackToDefaults()
	{
		// Out-of-range values are clamped instead of rejected: 25 and -4 both load as a party-size
		// maximum, and 5000 loads as the zone maximum of 100.
		int row = AddRow("row", Stored(new Settings2 { PartySize = 25, TrainZone = 5000, TtvtPartySize = -4 }), UiText.b735dbe1);
		Select(row);

		Assert.Equal(Find<NumericUpDown>("namiPartySizeUpDown").Maximum, Find<NumericUpDown>("namiPartySizeUpDown").Value);
		Assert.Equal(Find<NumericUpDown>("ttvtPartySizeUpDown").Maximum, Find<NumericUpDown>("ttvtPartySizeUpDown").Value);
		Assert.Equal(Find<NumericUpDown>("trainZoneUpDown").Maximum, Find<NumericUpDown>("trainZoneUpDown").Value);
		// With no keys stored, Nami and LienTang show 2 and Ttvt shows 1.
		Assert.Equal(new decimal[] { 2, 2, 1 }, new[] { "namiRequiredKeysUpDown", "lienTangRequiredKeysUpDown", "ttvtRequiredKeysUpDown" }.Select(name => Find<NumericUpDown>(name).Value));
		Assert.Equal(new[] { UiText.le, UiText.ee6558b3, UiText.lf, UiText.lg }, new[] { "trainMapTextBox", "trainSkillsTextBox", "trainHpRangeTextBox", "trainMoveRangeTextBox" }.Select(name => Find<TextBox>(name).Text));
	}

	[Theory]
	[InlineData("not base64!")]
	[InlineData("bnVsbA==")]
	public void UnreadableStoredSettingsGiveDefaults(string stored)
	{
		// DeserializeSettings is private, so the test reaches it by reflection.
		MethodInfo deserialize = typeof(MainForm).GetMethod("DeserializeSettings", BindingFlags.Instance | BindingFlags.NonPublic);
		Settings2 settings = (Settings2)deserialize.Invoke(form, new object[] { stored });
		// Neither input throws or returns null; both give a settings object with its zero
		// defaults.
		Assert.NotNull(settings);
		Assert.Equal(0, settings.PartySize);
	}
}
