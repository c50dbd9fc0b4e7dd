/*
 * One log entry of a collection run, kept in AppSession's Logs.
 */
namespace Obsalin
{
	public class Log
	{
	}
}
