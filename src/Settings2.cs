/// <summary>
/// One account row's settings, stored in the row as Base64 of their JSON.
/// </summary>
public class Settings2
{
	/// <summary>
	/// According to MainFormTests, a stored 25 here loads the Nami party box at its maximum of 20,
	/// so out-of-range values are clamped on load rather than rejected.
	/// </summary>
	public int PartySize { get; set; }

	public int NamiPartySize { get; set; }

	/// <summary>
	/// When this is stored as 0, the form shows 2, and the same holds for LienTangRequiredKeys;
	/// TtvtRequiredKeys shows 1.
	/// </summary>
	public int NamiRequiredKeys { get; set; }

	public int LienTangPartySize { get; set; }

	public int LienTangRequiredKeys { get; set; }

	public int TtvtPartySize { get; set; }

	public int TtvtRequiredKeys { get; set; }

	/// <summary>
	/// A null map, skills, HP range or move range loads as the UiText values le, ee6558b3, lf and
	/// lg.
	/// </summary>
	public string TrainMap { get; set; }

	/// <summary>
	/// Limited on load to the zone box's 0 to 100 range; 5000 shows as 100.
	/// </summary>
	public int TrainZone { get; set; }

	public string TrainSkills { get; set; }

	public string TrainHpRange { get; set; }

	public string TrainMoveRange { get; set; }

	public int TrainChestDelay { get; set; }

	public bool TrainRepeatQuest { get; set; }

	public bool TrainOptionEnabled { get; set; }

	public bool TrainOpenChest { get; set; }

	public bool TrainBuyFood { get; set; }

	public bool TrainReviveWithBeri { get; set; }

	public bool LienTangOutFinalFloor { get; set; }

	public bool LienTangOptionEnabled { get; set; }

	public bool TtvtMergeShell { get; set; }

	public bool TtvtMergeBook { get; set; }

	public bool TtvtLearnProfession { get; set; }

	public string RowSummary { get; set; }

	public int MemberCount { get; set; }

	public int MatchingRowIndex { get; set; }
}
