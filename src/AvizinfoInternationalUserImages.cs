/*
 * One image of a seller profile, an item of its images array.
 */
namespace Obsalin
{
	public class AvizinfoInternationalUserImages
	{
	}
}
