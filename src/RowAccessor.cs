using System;
using System.Windows.Forms;

/// <summary>
/// Reads the cells of one grid row as text.
/// </summary>
public sealed class RowAccessor
{
	public DataGridViewRow row;

	public string GetCellText(int index)
	{
		return Convert.ToString(row.Cells[index].Value);
	}
}
