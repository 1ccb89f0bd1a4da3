/*
 * Stores per-row settings in a grid and moves them between the grid and the form's controls.
 * BuildSettings reads the controls into a Settings2. SerializeSettings turns it into
 * Base64-encoded UTF-8 JSON, which SaveRowSettings writes into a cell of the current row.
 * DeserializeSettings reverses the encoding and falls back to a default Settings2 on any failure,
 * and LoadSettings pushes the values back into the controls, clamped to each control's range. Tab
 * indexes and string tab keys are mapped both ways, and row flags are read loosely from cells
 * holding bools, text or numbers.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;

public partial class MainForm : Form
{
    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns false when the row, its grid or the named column is missing, or when the cell is
    /// null, DBNull or blank. Otherwise it accepts a bool as is, then "true"/"false" text in any
    /// case, then any nonzero integer. For example, "1" gives true, while "0" and "yes" give false.
    /// </summary>
    private static bool ReadRowFlag(DataGridViewRow row, string columnName)
    {
        if (row == null || row.Cells == null || row.DataGridView == null || !row.DataGridView.Columns.Contains(columnName))
            return false;

        object value = row.Cells[columnName].Value;
        if (value == null || value == DBNull.Value)
            return false;

        if (value is bool checkedValue)
            return checkedValue;

        string text = Convert.ToString(value)?.Trim();
        if (string.IsNullOrWhiteSpace(text))
            return false;

        if (bool.TryParse(text, out bool flag))
            return flag;

        return int.TryParse(text, out int number) && number != 0;
    }

    /// <summary>
    /// Does nothing if any of the five mode columns is already set, so an existing choice is never
    /// overwritten. Otherwise it sets the UiText.b735dbe1 column when the grid has one, and falls
    /// back to the given column only when it does not.
    /// </summary>
    private static void ApplyRowFlag(DataGridViewRow row, string columnName)
    {
        bool hasMode = ReadRowFlag(row, UiText.la)
            || ReadRowFlag(row, UiText.b735dbe1)
            || ReadRowFlag(row, UiText.lb)
            || ReadRowFlag(row, UiText.lc)
            || ReadRowFlag(row, UiText.ld);

        if (hasMode)
            return;

        if (row.DataGridView != null && row.DataGridView.Columns.Contains(UiText.b735dbe1))
            row.Cells[UiText.b735dbe1].Value = true;
        else
            row.Cells[columnName].Value = true;
    }

    /// <summary>
    /// Index 0, any index outside 1–4 (including -1 when no tab is selected) and a null mainTabs
    /// all map to UiText.a0370ac1. This mapping must stay in step with SelectTab.
    /// </summary>
    private string GetActiveTabKey()
    {
        int index = mainTabs == null ? 0 : mainTabs.SelectedIndex;

        switch (index)
        {
            case 1:
                return UiText.kq;
            case 2:
                return UiText.kp;
            case 3:
                return UiText.a6aec1ce;
            case 4:
                return UiText.b8c25d80;
            default:
                return UiText.a0370ac1;
        }
    }

    /// <summary>
    /// A blank mode or the kq key, matched ignoring case, comes back as kq itself. Any other mode
    /// is joined as a path segment under UiText.e25a1059.
    /// </summary>
    private static string NormalizeMode(string mode)
    {
        if (string.IsNullOrWhiteSpace(mode) || string.Equals(mode, UiText.kq, StringComparison.OrdinalIgnoreCase))
            return UiText.kq;

        return Path.Combine(UiText.e25a1059, mode);
    }

    /// <summary>
    /// When useTab is true or there is no current row, the answer comes from the active tab being
    /// the a0370ac1 one. Otherwise it comes from the la cell of the current row.
    /// </summary>
    private bool IsRowFlagged(bool useTab)
    {
        if (useTab || resultsGrid.CurrentRow == null)
            return string.Equals(GetActiveTabKey(), UiText.a0370ac1, StringComparison.OrdinalIgnoreCase);

        return ReadRowFlag(resultsGrid.CurrentRow, UiText.la);
    }

    /// <summary>
    /// Reverse of GetActiveTabKey, with keys compared ignoring case. An unknown key selects index
    /// 0.
    /// </summary>
    private void SelectTab(string tabKey)
    {
        if (mainTabs == null)
            return;

        if (string.Equals(tabKey, UiText.kq, StringComparison.OrdinalIgnoreCase))
            mainTabs.SelectedIndex = 1;
        else if (string.Equals(tabKey, UiText.kp, StringComparison.OrdinalIgnoreCase))
            mainTabs.SelectedIndex = 2;
        else if (string.Equals(tabKey, UiText.a6aec1ce, StringComparison.OrdinalIgnoreCase))
            mainTabs.SelectedIndex = 3;
        else if (string.Equals(tabKey, UiText.b8c25d80, StringComparison.OrdinalIgnoreCase))
            mainTabs.SelectedIndex = 4;
        else
            mainTabs.SelectedIndex = 0;
    }

    /// <summary>
    /// Only enables the group boxes that exist; nothing here ever disables one.
    /// </summary>
    private void UpdateGroupStates()
    {
        if (trainGroupBox != null)
            trainGroupBox.Enabled = true;

        if (namiGroupBox != null)
            namiGroupBox.Enabled = true;

        if (ttvtGroupBox != null)
            ttvtGroupBox.Enabled = true;

        if (lienTangGroupBox != null)
            lienTangGroupBox.Enabled = true;

        if (chestGroupBox != null)
            chestGroupBox.Enabled = true;
    }

    /// <summary>
    /// Text fields are trimmed. TrainOptionEnabled and LienTangOptionEnabled are written as false
    /// whatever the form shows.
    /// </summary>
    private Settings2 BuildSettings()
    {
        Settings2 settings = new Settings2();
        // PartySize comes from the partySize field, not from a control.
        settings.PartySize = partySize;
        settings.NamiPartySize = (int)namiPartySizeUpDown.Value;
        settings.NamiRequiredKeys = (int)namiRequiredKeysUpDown.Value;
        settings.LienTangPartySize = (int)lienTangPartySizeUpDown.Value;
        settings.LienTangRequiredKeys = (int)lienTangRequiredKeysUpDown.Value;
        settings.TtvtPartySize = (int)ttvtPartySizeUpDown.Value;
        settings.TtvtRequiredKeys = (int)ttvtRequiredKeysUpDown.Value;
        settings.TrainMap = trainMapTextBox.Text.Trim();
        settings.TrainZone = (int)trainZoneUpDown.Value;
        settings.TrainSkills = trainSkillsTextBox.Text.Trim();
        settings.TrainHpRange = trainHpRangeTextBox.Text.Trim();
        settings.TrainMoveRange = trainMoveRangeTextBox.Text.Trim();
        settings.TrainChestDelay = (int)trainChestDelayUpDown.Value;
        settings.TrainRepeatQuest = trainRepeatQuestCheckBox.Checked;
        settings.TrainOptionEnabled = false;
        settings.TrainOpenChest = trainOpenChestCheckBox.Checked;
        settings.TrainBuyFood = trainBuyFoodCheckBox.Checked;
        settings.TrainReviveWithBeri = trainReviveCheckBox.Checked;
        settings.LienTangOutFinalFloor = lienTangOutFinalFloorCheckBox.Checked;
        settings.LienTangOptionEnabled = false;
        settings.TtvtMergeShell = ttvtMergeShellCheckBox.Checked;
        settings.TtvtMergeBook = ttvtMergeBookCheckBox.Checked;
        settings.TtvtLearnProfession = ttvtLearnProfessionCheckBox.Checked;
        return settings;
    }

    /// <summary>
    /// A null argument is replaced by defaults, and partySize is kept within 1–20. A per-mode party
    /// size of zero or less falls back to the shared PartySize before clamping. For example, with
    /// NamiPartySize 0, PartySize 6 and a control allowing 1–4, the control ends at 4.
    /// </summary>
    private void LoadSettings(Settings2 settings)
    {
        settings = settings ?? new Settings2();
        partySize = (int)ClampToRange(settings.PartySize, 1, 20);
        namiPartySizeUpDown.Value = ClampToRange(settings.NamiPartySize > 0 ? settings.NamiPartySize : settings.PartySize, namiPartySizeUpDown.Minimum, namiPartySizeUpDown.Maximum);

        // Blank saved text is replaced by the matching UiText default, so these boxes are never
        // left empty after a load.
        trainMapTextBox.Text = string.IsNullOrWhiteSpace(settings.TrainMap) ? UiText.le : settings.TrainMap;
        trainZoneUpDown.Value = ClampToRange(settings.TrainZone, trainZoneUpDown.Minimum, trainZoneUpDown.Maximum);
        trainSkillsTextBox.Text = string.IsNullOrWhiteSpace(settings.TrainSkills) ? UiText.ee6558b3 : settings.TrainSkills;
        trainHpRangeTextBox.Text = string.IsNullOrWhiteSpace(settings.TrainHpRange) ? UiText.lf : settings.TrainHpRange;
        trainMoveRangeTextBox.Text = string.IsNullOrWhiteSpace(settings.TrainMoveRange) ? UiText.lg : settings.TrainMoveRange;
        trainChestDelayUpDown.Value = ClampToRange(settings.TrainChestDelay, trainChestDelayUpDown.Minimum, trainChestDelayUpDown.Maximum);
        trainRepeatQuestCheckBox.Checked = settings.TrainRepeatQuest;
        trainOpenChestCheckBox.Checked = settings.TrainOpenChest;
        trainBuyFoodCheckBox.Checked = settings.TrainBuyFood;
        trainReviveCheckBox.Checked = settings.TrainReviveWithBeri;
        namiRequiredKeysUpDown.Value = ClampToRange(settings.NamiRequiredKeys > 0 ? settings.NamiRequiredKeys : 2, namiRequiredKeysUpDown.Minimum, namiRequiredKeysUpDown.Maximum);
        lienTangPartySizeUpDown.Value = ClampToRange(settings.LienTangPartySize > 0 ? settings.LienTangPartySize : settings.PartySize, lienTangPartySizeUpDown.Minimum, lienTangPartySizeUpDown.Maximum);
        lienTangRequiredKeysUpDown.Value = ClampToRange(settings.LienTangRequiredKeys > 0 ? settings.LienTangRequiredKeys : 2, lienTangRequiredKeysUpDown.Minimum, lienTangRequiredKeysUpDown.Maximum);
        lienTangOutFinalFloorCheckBox.Checked = settings.LienTangOutFinalFloor;
        ttvtPartySizeUpDown.Value = ClampToRange(settings.TtvtPartySize > 0 ? settings.TtvtPartySize : settings.PartySize, ttvtPartySizeUpDown.Minimum, ttvtPartySizeUpDown.Maximum);
        ttvtRequiredKeysUpDown.Value = ClampToRange(settings.TtvtRequiredKeys > 0 ? settings.TtvtRequiredKeys : 1, ttvtRequiredKeysUpDown.Minimum, ttvtRequiredKeysUpDown.Maximum);
        ttvtMergeShellCheckBox.Checked = settings.TtvtMergeShell;
        ttvtMergeBookCheckBox.Checked = settings.TtvtMergeBook;

        ttvtLearnProfessionCheckBox.Checked = settings.TtvtLearnProfession;
    }

    /// <summary>
    /// Widens the int to decimal so it can be compared with NumericUpDown bounds. Assigning a value
    /// outside those bounds to Value throws, which is why every load goes through here. For
    /// example, value 0 with min 1 returns 1, and 50 with max 30 returns 30.
    /// </summary>
    private static decimal ClampToRange(int value, decimal min, decimal max)
    {
        decimal result = value;
        if (result < min)
            return min;

        if (result > max)
            return max;

        return result;
    }

    /// <summary>
    /// A null argument is serialized as a default Settings2. Base64 keeps the stored cell text to
    /// plain ASCII characters.
    /// </summary>
    private string SerializeSettings(Settings2 settings)
    {
        string json = JsonSerializer.Serialize(settings ?? new Settings2());
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
    }

    /// <summary>
    /// Returns defaults for blank input, for invalid Base64 or JSON (any exception is swallowed)
    /// and for the JSON literal null, so callers never receive null.
    /// </summary>
    private Settings2 DeserializeSettings(object value)
    {
        try
        {
            string text = Convert.ToString(value);
            if (string.IsNullOrWhiteSpace(text))
            {
                return new Settings2();
            }

            string json = Encoding.UTF8.GetString(Convert.FromBase64String(text));
            return JsonSerializer.Deserialize<Settings2>(json) ?? new Settings2();
        }
        catch
        {
            return new Settings2();
        }
    }

    /// <summary>
    /// Does nothing without a current row. AppendRowSummary runs before the serialized settings
    /// from the current controls replace the kz cell.
    /// </summary>
    private void SaveRowSettings()
    {
        DataGridViewRow row = resultsGrid.CurrentRow;
        if (row == null)
            return;

        AppendRowSummary(row);
        row.Cells[UiText.kz].Value = SerializeSettings(BuildSettings());
    }
}
