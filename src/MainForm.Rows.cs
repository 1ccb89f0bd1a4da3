/*
 * Turns the rows of resultsGrid into modes, labels and export lines, driven by per-row flag
 * columns and by dictionaries keyed by row index. A row's mode comes from ResolveRowMode, which
 * tries in turn a requested mode, a saved mode in StatusById, a time-window rule for a0370ac1
 * rows, and finally the row's own flags. BuildExportLine uses that mode to pick a field layout and
 * embeds the row's settings, serialized after adding the summary, member count and party leader.
 * ExportButton_Click resolves each row's mode once and writes its lines to one file per mode.
 * LoadRowState reconciles a pipe-separated stored value with PageMap, FailedRows, PendingIds,
 * FileNameByRow and rowNotes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public partial class MainForm : Form
{
    /// <summary>
    /// With no current row nothing is loaded; otherwise the settings deserialized from the row's
    /// UiText.kz cell are loaded and the group states refreshed.
    /// </summary>
    private void ProcessSelection()
    {
        if (resultsGrid.CurrentRow == null)
        {
            return;
        }

        LoadSettings(DeserializeSettings(resultsGrid.CurrentRow.Cells[UiText.kz].Value));
        UpdateGroupStates();
    }

    /// <summary>
    /// Summary, member count and matching row index are set on the settings before serialization,
    /// so the serialized field carries them.
    /// </summary>
    private string BuildExportLine(int rowIndex, string requestedMode = null)
    {
        RowAccessor accessor = new RowAccessor();
        accessor.row = resultsGrid.Rows[rowIndex];
        string mode = ResolveRowMode(rowIndex, requestedMode);

        Settings2 settings = DeserializeSettings(accessor.row.Cells[UiText.kz].Value);
        settings.RowSummary = BuildRowSummary(accessor.row);

        string kind = GetRowKind(accessor.row);
        Group group;
        // Membership in a group overrides both the kind and the count, so a row in a three-member
        // group exports count 3 whatever its settings say.
        bool found = TryFindEntry(rowIndex, out group);
        if (found)
        {
            kind = group.Name;
        }

        // The kind selects which party size is read; kq, a0370ac1 and a blank kind all fall back
        // to PartySize.
        int count = ReadCountField(settings, kind);
        if (found)
        {
            count = group.Members.Count;
        }

        settings.MemberCount = count;
        // The index is written as -1 when the kind is blank, and searched for otherwise.
        settings.MatchingRowIndex = string.IsNullOrWhiteSpace(kind) ? -1 : FindMatchingRow(rowIndex, kind, count);
        string serialized = SerializeSettings(settings);

        // Row numbers are 1-based: row index 0 is written as "1".
        int rowNumber = GetRowNumber(rowIndex);
        string first = rowNumber.ToString();
        // The numbers passed to cell are column positions in the row.
        Func<int, string> cell = accessor.GetCellText;

        List<string> fields;
        // The mode from ResolveRowMode picks the layout: kq gives 15 fields with training data and
        // the current time, kp and a6aec1ce give 10, b8c25d80 gives 12, and a0370ac1 and all other
        // kinds give 12 without serialized settings.
        if (mode == UiText.kq)
        {
            fields = new List<string>
            {
                first,
                cell(1),
                cell(2),
                cell(3),
                cell(4),
                settings.TrainMap,
                settings.TrainZone.ToString(),
                settings.TrainSkills,
                settings.TrainHpRange,
                cell(11),
                settings.TrainMoveRange,
                string.Empty,
                DateTime.Now.ToString(UiText.afe5945a),
                string.Empty,
                serialized
            };
        }
        else if (mode == UiText.kp || mode == UiText.a6aec1ce)
        {
            fields = new List<string> { first, cell(1), cell(2), cell(3), cell(4), cell(5), cell(6), cell(11), count.ToString(), serialized };
        }
        else if (mode == UiText.b8c25d80)
        {
            // Positions 8 and 9 hold UiText.kr in place of cells 7 and 8.
            fields = new List<string> { first, cell(1), cell(2), cell(3), cell(4), cell(5), cell(6), UiText.kr, UiText.kr, cell(11), count.ToString(), serialized };
        }
        else if (mode == UiText.a0370ac1)
        {
            fields = new List<string> { first, cell(1), cell(2), cell(3), cell(4), cell(5), cell(6), cell(7), cell(8), cell(9), cell(10), cell(11) };
        }
        else
        {
            // This yields the same twelve fields as the a0370ac1 layout: the row number, then
            // cells 1 to 11.
            fields = new List<string>();
            for (int i = 0; i < 12; i++)
            {
                fields.Add(i == 0 ? first : cell(i));
            }
        }

        // The delimiter also follows the last field, so a ten-field line contains ten delimiters.
        return string.Join(UiText.d021cad3, fields) + UiText.d021cad3;
    }

    private string GetRowMode(int rowIndex)
    {
        return GetRowMode(resultsGrid.Rows[rowIndex]);
    }

    /// <summary>
    /// The label is cell 1's text; it changes only when a0370ac1 is requested (ignoring case), the
    /// row carries that flag and the label does not already contain that text.
    /// </summary>
    private string ResolveRowLabel(int rowIndex, string requestedMode = null)
    {
        string label = BuildRowSummary(resultsGrid.Rows[rowIndex]);

        bool needsLookup = string.Equals(requestedMode, UiText.a0370ac1, StringComparison.OrdinalIgnoreCase)
            && HasRowFlag(resultsGrid.Rows[rowIndex], UiText.a0370ac1)
            && label.IndexOf(UiText.a0370ac1, StringComparison.OrdinalIgnoreCase) < 0;

        if (needsLookup)
        {
            // An empty label becomes UiText.a0370ac1; otherwise Path.Combine puts UiText.eeeb1a4a
            // and a directory separator in front of it.
            label = string.IsNullOrEmpty(label) ? UiText.a0370ac1 : Path.Combine(UiText.eeeb1a4a, label);
        }

        return label;
    }

    /// <summary>
    /// The stored value is read only for rows with an entry in PageMap and a non-empty cell in
    /// column UiText.b78d97a2.
    /// </summary>
    private string LoadRowState(int rowIndex)
    {
        string stored = null;
        int page;
        bool cached = PageMap.TryGetValue(rowIndex, out page) && TryReadValue(rowIndex, UiText.b78d97a2, out stored);

        if (cached)
        {
            string[] values = stored.Split('|');
            // Parts are page, file name, result, flag and message; extra parts are ignored, and
            // with fewer than five or another page the value is dropped, so "3|a|b|c|d" counts
            // only on page 3.
            bool samePage = values.Length >= 5 && values[0] == page.ToString();

            if (samePage)
            {
                FailedRows[rowIndex] = values[2];

                // Only a flag equal to UiText.ol marks the row pending; any other value clears it.
                if (values[3] == UiText.ol)
                {
                    PendingIds.Add(rowIndex);
                }
                else
                {
                    PendingIds.Remove(rowIndex);
                }

                string fileName;
                bool sameFile = FileNameByRow.TryGetValue(rowIndex, out fileName) && fileName == values[1];

                // A matching file name clears the row's file name and note, and a red status
                // appears only when the message part is non-empty.
                if (sameFile)
                {
                    FileNameByRow.Remove(rowIndex);
                    rowNotes.Remove(rowIndex);

                    if (!string.IsNullOrEmpty(values[4]))
                    {
                        SetRowStatus(rowIndex, UiText.ok + values[4], Color.Red);
                    }
                }
            }
        }

        string savedResult;
        // A saved result from FailedRows takes priority over the row's mode.
        return FailedRows.TryGetValue(rowIndex, out savedResult) ? savedResult : GetRowMode(rowIndex);
    }

    /// <summary>
    /// When nothing is requested, a mode saved in StatusById wins, then the time-window rule, then
    /// the row's flags.
    /// </summary>
    private string ResolveRowMode(int rowIndex, string requestedMode)
    {
        if (!string.IsNullOrEmpty(requestedMode))
        {
            // Any requested value other than a0370ac1 is returned unchanged, even if the row lacks
            // its flag.
            bool useRowMode = string.Equals(requestedMode, UiText.a0370ac1, StringComparison.OrdinalIgnoreCase)
                && !IsChestRow(rowIndex);

            return useRowMode ? GetRowMode(rowIndex) : requestedMode;
        }

        string savedMode;
        if (StatusById.TryGetValue(rowIndex, out savedMode))
        {
            bool stale = string.Equals(savedMode, UiText.a0370ac1, StringComparison.OrdinalIgnoreCase)
                && !IsChestRow(rowIndex);

            if (!stale)
            {
                return savedMode;
            }

            // The stale entry is removed so later calls skip straight to the remaining rules.
            StatusById.Remove(rowIndex);
        }

        // For example, enabled with a window from 22 to 2, a flagged row resolved at 23:00 gets
        // a0370ac1.
        if (IsApplyAllowed() && IsWithinReminderWindow(DateTime.Now) && IsChestRow(rowIndex))
        {
            return UiText.a0370ac1;
        }

        return GetRowMode(rowIndex);
    }

    /// <summary>
    /// Each of the five kinds maps to one flag column, matched ignoring case; any other kind gives
    /// false.
    /// </summary>
    private static bool HasRowFlag(DataGridViewRow row, string kind)
    {
        if (string.Equals(kind, UiText.a0370ac1, StringComparison.OrdinalIgnoreCase))
        {
            return ReadRowFlag(row, UiText.la);
        }
        if (string.Equals(kind, UiText.kq, StringComparison.OrdinalIgnoreCase))
        {
            return ReadRowFlag(row, UiText.b735dbe1);
        }
        if (string.Equals(kind, UiText.kp, StringComparison.OrdinalIgnoreCase))
        {
            return ReadRowFlag(row, UiText.lb);
        }
        if (string.Equals(kind, UiText.a6aec1ce, StringComparison.OrdinalIgnoreCase))
        {
            return ReadRowFlag(row, UiText.lc);
        }
        if (string.Equals(kind, UiText.b8c25d80, StringComparison.OrdinalIgnoreCase))
        {
            return ReadRowFlag(row, UiText.ld);
        }

        return false;
    }

    /// <summary>
    /// The b735dbe1 flag is checked before a0370ac1 here, while GetRowKind checks a0370ac1 first,
    /// so a row with both flags has mode kq but kind a0370ac1.
    /// </summary>
    private static string GetRowMode(DataGridViewRow row)
    {
        if (ReadRowFlag(row, UiText.b735dbe1))
        {
            return UiText.kq;
        }

        return GetRowKind(row);
    }

    private int partySize;

    /// <summary>
    /// Row index to page number, compared with the first part of the stored value in LoadRowState.
    /// </summary>
    private readonly Dictionary<int, int> PageMap = new Dictionary<int, int>();

    /// <summary>
    /// Results taken from stored values; LoadRowState returns them in place of the row's mode.
    /// </summary>
    private readonly Dictionary<int, string> FailedRows = new Dictionary<int, string>();

    /// <summary>
    /// Saved modes consulted by ResolveRowMode, which drops stale a0370ac1 entries.
    /// </summary>
    private readonly Dictionary<int, string> StatusById = new Dictionary<int, string>();

    private readonly Dictionary<int, string> FileNameByRow = new Dictionary<int, string>();

    private readonly Dictionary<int, string> rowNotes = new Dictionary<int, string>();

    private readonly HashSet<int> PendingIds = new HashSet<int>();

    /// <summary>
    /// Searched in list order by TryFindEntry.
    /// </summary>
    private readonly List<Group> groups = new List<Group>();

    /// <summary>
    /// The first matching flag in this order wins, so a row flagged for both kp and b8c25d80 has
    /// kind kp.
    /// </summary>
    private static string GetRowKind(DataGridViewRow row)
    {
        foreach (string kind in new[] { UiText.a0370ac1, UiText.kq, UiText.kp, UiText.a6aec1ce, UiText.b8c25d80 })
        {
            if (HasRowFlag(row, kind))
                return kind;
        }

        return string.Empty;
    }

    private static int ReadCountField(Settings2 settings, string kind)
    {
        switch (kind)
        {
            case UiText.kp:
                return settings.NamiPartySize;
            case UiText.a6aec1ce:
                return settings.LienTangPartySize;
            case UiText.b8c25d80:
                return settings.TtvtPartySize;
            default:
                return settings.PartySize;
        }
    }

    private bool TryFindEntry(int rowIndex, out Group group)
    {
        // A row in several groups is matched to the first one in the list.
        group = groups.Find(candidate => candidate.Members.Contains(rowIndex));
        return group != null;
    }

    private int FindMatchingRow(int rowIndex, string kind, int count)
    {
        // The rows of the kind, in grid order, form parties of count; the first row of each leads it.
        int position = 0;
        int leader = -1;
        foreach (DataGridViewRow row in resultsGrid.Rows)
        {
            if (row.IsNewRow || !HasRowFlag(row, kind))
                continue;

            // Math.Max treats a count of zero or less as 1, making every row its own leader. With
            // count 2 and rows of the kind at 1, 4 and 6, row 4's leader is 1 and row 6 leads
            // itself.
            if (position % Math.Max(1, count) == 0)
                leader = row.Index;

            if (row.Index == rowIndex)
                return leader;

            position++;
        }

        // Reached when the row does not carry the kind's flag.
        return -1;
    }

    private static int GetRowNumber(int rowIndex)
    {
        return rowIndex + 1;
    }

    private static string BuildRowSummary(DataGridViewRow row)
    {
        return new RowAccessor { row = row }.GetCellText(1);
    }

    /// <summary>
    /// The header cell's value is replaced by cell 1's text, not added to.
    /// </summary>
    private static void AppendRowSummary(DataGridViewRow row)
    {
        row.HeaderCell.Value = BuildRowSummary(row);
    }

    private bool TryReadValue(int rowIndex, string key, out string value)
    {
        // A missing column or an empty cell both make the read fail.
        value = resultsGrid.Columns.Contains(key) ? Convert.ToString(resultsGrid.Rows[rowIndex].Cells[key].Value) : null;
        return !string.IsNullOrEmpty(value);
    }

    private void SetRowStatus(int rowIndex, string text, Color color)
    {
        resultsGrid.Rows[rowIndex].ErrorText = text;
        resultsGrid.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
    }

    private bool IsApplyAllowed()
    {
        return chestEnabledCheckBox.Checked;
    }

    private bool IsWithinReminderWindow(DateTime now)
    {
        // Both hours count; a window whose start is after its end runs over midnight.
        int from = (int)chestFromHourUpDown.Value;
        // With 22 and 2, hours 23 and 1 are inside the window and 12 is outside.
        int to = (int)chestToHourUpDown.Value;
        return from <= to ? now.Hour >= from && now.Hour <= to : now.Hour >= from || now.Hour <= to;
    }

    private bool IsChestRow(int rowIndex)
    {
        // Out-of-range indexes return false instead of throwing.
        return rowIndex >= 0 && rowIndex < resultsGrid.Rows.Count && HasRowFlag(resultsGrid.Rows[rowIndex], UiText.a0370ac1);
    }

    private void ResultsGrid_SelectionChanged(object sender, EventArgs e)
    {
        ProcessSelection();
        if (resultsGrid.CurrentRow != null)
            SelectTab(GetRowMode(resultsGrid.CurrentRow));
    }

    private void ResultsGrid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
    {
        // New rows get the b735dbe1 flag, so GetRowMode gives them kq.
        ApplyRowFlag(e.Row, UiText.b735dbe1);
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        SaveRowSettings();
    }

    private void LogButton_Click(object sender, EventArgs e)
    {
        // Each click opens another non-modal viewer.
        new LogViewerForm().Show();
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
        // One file per mode under the program's folder, each written anew with its rows' lines.
        string folder = Path.GetDirectoryName(Application.ExecutablePath);
        Dictionary<string, List<string>> linesByFile = new Dictionary<string, List<string>>();
        for (int i = 0; i < resultsGrid.Rows.Count; i++)
        {
            if (resultsGrid.Rows[i].IsNewRow)
                continue;

            // The mode is resolved once, so the file and the line's layout always agree.
            string mode = ResolveRowMode(i, null);
            // NormalizeMode turns the mode into the file name.
            string path = Path.Combine(folder, NormalizeMode(mode));
            List<string> lines;
            if (!linesByFile.TryGetValue(path, out lines))
            {
                lines = new List<string>();
                linesByFile[path] = lines;
            }

            lines.Add(BuildExportLine(i, mode));
        }

        foreach (KeyValuePair<string, List<string>> file in linesByFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file.Key));
            // Each file is overwritten; files for modes that no row has this time are left as they
            // were.
            File.WriteAllLines(file.Key, file.Value);
        }
    }
}
