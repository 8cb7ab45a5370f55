using System;
using System.Collections.Generic;
using System.IO;

namespace QuaneRen.MP2003.Globals
{
	/// <summary>
	/// Получатель записей журнала.
	/// </summary>
	internal interface ILogWriter
	{
		void Write(DateTime time, string message, Log.MessageType messageType, LogInfo info);
	}

	/// <summary>
	/// Код события и параметры системы, которыми помечается запись журнала.
	/// </summary>
	internal class LogInfo
	{
		internal int EventCode;
		internal int LogParam;
	}

	/// <summary>
	/// Журнал программы: каждая запись уходит всем получателям из списка.
	/// </summary>
	internal static class Log
	{
		internal enum MessageType
		{
			Information,
			Warning,
			Error
		}

		private static readonly List<ILogWriter> writers = new List<ILogWriter>();

		internal static void ClearWritersList()
		{
			writers.Clear();
		}

		internal static void AddWriterToList(ILogWriter writer)
		{
			writers.Add(writer);
		}

		internal static void Write(string message, MessageType messageType, LogInfo info)
		{
			DateTime time = DateTime.Now;
			foreach (ILogWriter writer in writers)
				writer.Write(time, message, messageType, info);
		}

		internal static void Write(Exception ex, LogInfo info)
		{
			Write(ex.ToString(), MessageType.Error, info);
		}
	}

	/// <summary>
	/// Журнал в файле рядом с программой. Файл, который превысил бы maxBytes, откладывается
	/// под именем с датой; отложенные файлы старше LogSavePeriodDays суток удаляются.
	/// </summary>
	internal class FileLog : ILogWriter
	{
		private const string LogName = "MobileDataServer";
		private readonly long maxBytes;

		internal int LogSavePeriodDays { get; set; }

		internal FileLog(long maxBytes)
		{
			this.maxBytes = maxBytes;
		}

		internal static string LogFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		internal static string LogFileName
		{
			get { return Path.Combine(LogFolder, LogName + ".log"); }
		}

		public void Write(DateTime time, string message, Log.MessageType messageType, LogInfo info)
		{
			string line = string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}{4}", time, messageType, info.EventCode, message, Environment.NewLine);
			FileInfo file = new FileInfo(LogFileName);
			if (file.Exists && file.Length + System.Text.Encoding.UTF8.GetByteCount(line) > maxBytes)
			{
				file.MoveTo(Path.Combine(LogFolder, string.Format("{0}_{1:yyyyMMdd_HHmmss_fff}.log", LogName, time)));
				DeleteOldFiles(time);
			}
			File.AppendAllText(LogFileName, line);
		}

		private void DeleteOldFiles(DateTime now)
		{
			foreach (string fileName in Directory.GetFiles(LogFolder, LogName + "_*.log"))
			{
				if (File.GetLastWriteTime(fileName) < now.AddDays(-LogSavePeriodDays))
					File.Delete(fileName);
			}
		}
	}

	/// <summary>
	/// Параметры, которыми помечаются записи журнала.
	/// </summary>
	internal static class MPLogInfoHolder
	{
		/// <summary>
		/// Идентификатор системы, которым помечается каждая запись журнала в БД.
		/// </summary>
		internal static int LogParam;

		internal static LogInfo GetLogInfo(int code)
		{
			return new LogInfo { EventCode = code, LogParam = LogParam };
		}
	}

	internal static class LogEventCodes
	{
		internal static class PDTServer
		{
			internal const int MDSInterface = 3001;
			internal const int MDSSettings = 3002;
			internal const int DatabaseUpdateSuccessfull = 3003;
		}
	}
}
