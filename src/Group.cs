using System.Collections.Generic;

/// <summary>
/// A party: the mode it plays and the indexes of its members' rows.
/// </summary>
public sealed class Group
{
	public string Name { get; set; }

	public List<int> Members { get; set; }
}
