/*
 * One stored log entry: the exception texts, a short date string, a description code and the user
 * and app numbers.
 */
namespace norraren;

public class LogRecord
{
	public int Id { get; set; }

	public string MessageException { get; set; }

	public string InnerException { get; set; }

	public string Source { get; set; }

	public string StackTrace { get; set; }

	public string LogDate { get; set; }

	public string Description { get; set; }

	public int UserId { get; set; }

	public int AppId { get; set; }
}
