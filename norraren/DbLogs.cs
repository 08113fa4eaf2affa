using System;
using System.IO;
using LiteDB;

namespace norraren;

public class DbLogs
{
	public int UserId { get; set; }

	public int AppId { get; set; }

	/// <summary>
	/// A shared connection: the file is opened for each operation, so the other parts that open it
	/// can too. The relative path resolves against the working directory.
	/// </summary>
	private readonly LiteDatabase _data = new LiteDatabase("Filename=_Log-data.db;Connection=shared");

	public DbLogs()
	{
	}

	/// <summary>
	/// Never throws. Null exception fields are stored as empty strings, and any storage failure
	/// drops the record silently.
	/// </summary>
	public void NewLogRecord(Exception ex, string code)
	{
		try
		{
			ILiteCollection<LogRecord> logs = _data.GetCollection<LogRecord>("logs_data");
			string msg = string.Empty;
			string inner = string.Empty;
			string source = string.Empty;
			string stackTrace = string.Empty;
			if (ex.Message != null)
			{
				msg = ex.Message;
			}
			if (ex.InnerException != null)
			{
				inner = ex.InnerException.Message;
			}
			if (ex.Source != null)
			{
				source = ex.Source;
			}
			if (ex.StackTrace != null)
			{
				stackTrace = ex.StackTrace;
			}
			LogRecord record = new LogRecord
			{
				MessageException = msg,
				InnerException = inner,
				Source = source,
				StackTrace = stackTrace,
				LogDate = DateTime.Now.ToShortDateString(),
				Description = code,
				UserId = UserId,
				AppId = AppId
			};
			logs.Insert(record);
			// A shared connection leaves new pages in "_Log-data-log.db"; this writes them into the
			// file that GetLogSize measures and LogsControl exports.
			_data.Checkpoint();
		}
		catch
		{
		}
	}

	public void ClearLogs()
	{
		_data.DropCollection("logs_data");
	}

	public long GetLogSize()
	{
		if (!File.Exists("_Log-data.db"))
		{
			return 0L;
		}
		FileInfo logInfo = new FileInfo("_Log-data.db");
		// Whole kilobytes, rounded down: a 1536-byte file gives 1. A missing file gives 0.
		return logInfo.Length / 1024;
	}
}
