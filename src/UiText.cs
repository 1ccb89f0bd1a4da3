/// <summary>
/// The program's hidden strings. Each value is the member's own name, except where a caller
/// needs a value of a given form; the licence keys ke and a59dbc12 are not supplied.
/// </summary>
internal static class UiText
{
	public const string a0370ac1 = "a0370ac1";
	public const string a59dbc12 = "a59dbc12";
	public const string a6aec1ce = "a6aec1ce";
	public const string ae6ea686 = "ae6ea686";
	/// <summary>
	/// A 24-hour date and time format, as opposed to the date-only kd.
	/// </summary>
	public const string afe5945a = "yyyy-MM-dd HH:mm:ss";
	public const string b1b9fca4 = "b1b9fca4";
	public const string b735dbe1 = "b735dbe1";
	public const string b78d97a2 = "b78d97a2";
	public const string b8c25d80 = "b8c25d80";
	/// <summary>
	/// A hash algorithm name of the kind CryptoConfig.CreateFromName and
	/// RSACryptoServiceProvider.VerifyData accept.
	/// </summary>
	public const string c42d6b1d = "SHA256";
	public const string c8238c1b = "c8238c1b";
	/// <summary>
	/// The same character the export tests split exported lines on.
	/// </summary>
	public const string d021cad3 = "|";
	public const string d3a47856 = "d3a47856";
	public const string e25a1059 = "e25a1059";
	public const string ebeb60b3 = "ebeb60b3";
	public const string ec5b8972 = "ec5b8972";
	public const string ee6558b3 = "ee6558b3";
	/// <summary>
	/// Alongside d021cad3, one of the few values here that is not its own name, because callers
	/// need its exact form.
	/// </summary>
	public const string eeeb1a4a = "eeeb1a4a";
	public const string f7e0d7dc = "f7e0d7dc";
	public const string fe95e64d = "fe95e64d";
	public const string jm = "jm";
	public const string jn = "jn";
	public const string jo = "jo";
	public const string jp = "jp";
	public const string jq = "jq";
	public const string jr = "jr";
	public const string js = "js";
	public const string jt = "jt";
	public const string jv = "jv";
	public const string jw = "jw";
	public const string jx = "jx";
	public const string jy = "jy";
	public const string jz = "jz";
	public const string ka = "ka";
	public const string kb = "-";
	public const string kc = "";
	/// <summary>
	/// The format LicenseRulesTests writes expires_at in.
	/// </summary>
	public const string kd = "yyyy-MM-dd";
	public const string ke = "ke";
	/// <summary>
	/// The name of the log folder beside the program.
	/// </summary>
	public const string kk = "kk";
	public const string kp = "kp";
	/// <summary>
	/// Header of the train flag column and tab, and also the name of the train export file in the
	/// program folder.
	/// </summary>
	public const string kq = "kq";
	public const string kr = "kr";
	/// <summary>
	/// Name and header of the hidden column that holds each row's stored settings.
	/// </summary>
	public const string kz = "kz";
	/// <summary>
	/// la, b735dbe1, lb, lc and ld name the flag columns for the chest, train, Nami, LienTang and
	/// Ttvt modes, in tab order.
	/// </summary>
	public const string la = "la";
	public const string lb = "lb";
	public const string lc = "lc";
	public const string ld = "ld";
	/// <summary>
	/// le, lf and lg, together with ee6558b3, are the default texts for train map, HP range, move
	/// range and skills.
	/// </summary>
	public const string le = "le";
	public const string lf = "lf";
	public const string lg = "lg";
	public const string ok = "ok";
	public const string ol = "ol";
	public const string so = "so";
	/// <summary>
	/// Name of the log file inside the kk folder. A log line starting with wd is shown in red, and
	/// wf names the viewer's text box.
	/// </summary>
	public const string wc = "wc";
	public const string wd = "wd";
	public const string we = "we";
	public const string wf = "wf";
	public const string wg = "wg";
}
