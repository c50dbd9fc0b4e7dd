/*
 * The showroom address of a seller profile.
 */
namespace Obsalin
{
	public class AvizinfoInternationalShowroomAddress
	{
	}
}
