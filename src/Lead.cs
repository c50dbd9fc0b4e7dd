/*
 * One collected lead; AppSession keeps the run's results as a list of them.
 */
namespace Obsalin
{
	public class Lead
	{
	}
}
