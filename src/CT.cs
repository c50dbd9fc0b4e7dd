/*
 * The forms' captions, each starting at its English text; BaseConfig<CT>.Current reads CT.ini
 * beside the program over them.
 */
using Sunny.UI;

namespace Obsalin
{
	/// <summary>
	/// Each property name is also its key in CT.ini, matched case-sensitively, so renaming a
	/// property drops its translation. Values are trimmed, lines without '=' or naming no string
	/// property are skipped, and the file is read only once per run.
	/// </summary>
	public class CT : BaseConfig<CT>
	{
		public string Options { get; set; } = "Options";
		public string Filters { get; set; } = "Filters";
		public string Login { get; set; } = "Login";
		public string Username { get; set; } = "Username";
		public string Password { get; set; } = "Password";
		public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
		public string Interval { get; set; } = "Interval";
		public string GetList { get; set; } = "Get list";
		public string GetDetail { get; set; } = "Get detail";
		public string NextPage { get; set; } = "Next page";
		public string Seconds { get; set; } = "seconds";
		public string FilterBlockedUrls { get; set; } = "Blocked URLs, one a line";
		public string ResetDefault { get; set; } = "Reset default";
		/// <summary>
		/// The dialog's phone-initial preview ends with this caption on a line of its own.
		/// </summary>
		public string PhoneInitial { get; set; } = "Phone initials, separated by commas";
	}
}
