/*
 * Outer object whose data property carries one user record.
 */
namespace Obsalin
{
	public class AvizinfoInternationalUser
	{
		public AvizinfoInternationalUserData data { get; set; }
	}
}
