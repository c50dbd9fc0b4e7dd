/*
 * Holds the scraper's user-editable settings and their starting values, which are set in the
 * constructor. Each Min/Max pair bounds the random wait before list pages, page turns or detail
 * views.
 */
namespace Obsalin
{
	public class AppSettings
	{
		public string PhoneFormat { get; set; }

		public string FilterPhoneInitial { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public bool IsSaveOnlyHasPhone { get; set; }

		public int IntervalListMin { get; set; }

		public int IntervalListMax { get; set; }

		public int IntervalNextPageMin { get; set; }

		public int IntervalNextPageMax { get; set; }

		public int IntervalDetailMin { get; set; }

		public int IntervalDetailMax { get; set; }

		public string FilterUrls { get; set; }

		public AppSettings()
		{
			Username = "";
			Password = "";
			// PhoneFormat and FilterPhoneInitial are built at runtime by formatting a number and
			// swapping one character, not written as literals.
			PhoneFormat = 1e9.ToString().Replace('1', '8');
			FilterPhoneInitial = 3e8.ToString().Replace('3', 'v');
			IsSaveOnlyHasPhone = false;
			// All three delay ranges start at 1 to 5, with Min below Max.
			IntervalListMin = 1;
			IntervalListMax = 5;
			IntervalNextPageMin = 1;
			IntervalNextPageMax = 5;
			IntervalDetailMin = 1;
			IntervalDetailMax = 5;
			FilterUrls = "";
		}
	}
}
