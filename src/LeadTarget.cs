/*
 * One target of a collection run; AppSession keeps the run's list of them.
 */
namespace Obsalin
{
	public class LeadTarget
	{
	}
}
