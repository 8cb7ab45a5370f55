using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

using QuaneRen.Globals;
using QuaneRen.MP2003.Globals;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	public class GlobalsTests
	{
		private class Recorder : ILogWriter
		{
			internal readonly List<string> Lines = new List<string>();

			public void Write(DateTime time, string message, Log.MessageType messageType, LogInfo info)
			{
				Lines.Add(messageType + " " + info.EventCode + " " + message);
			}
		}

		[Fact]
		public void IP4AndNumericTextsAreValidatedAtTheirEdges()
		{
			foreach (string ip in new[] { "127.0.0.1", "255.255.255.255", "0.0.0.0" })
				Assert.True(StringHelper.ValidateIP4(ip), ip);
			// The edge cases are an octet above 255, too few or too many parts, an empty part, a
			// sign and a trailing space.
			foreach (string ip in new[] { "256.0.0.1", "1.2.3", "1.2.3.4.5", "a.b.c.d", "1..2.3", "", "1.2.3.-4", "1.2.3.4 " })
				Assert.False(StringHelper.ValidateIP4(ip), ip);
			foreach (string text in new[] { "0", "2011" })
				Assert.True(StringHelper.IsNumeric(text), text);
			// Only digits count: a sign or a leading space is refused.
			foreach (string text in new[] { "", "12a", "-1", " 1" })
				Assert.False(StringHelper.IsNumeric(text), text);
		}

		[Fact]
		public void FileLogSetsAsideAFullFileAndDeletesOnesPastTheSavePeriod()
		{
			File.Delete(FileLog.LogFileName);
			string[] before = Directory.GetFiles(FileLog.LogFolder);
			// Files present before the test and the live log file are both excluded. What remains
			// is what the writes set aside.
			Func<string[]> setAside = () => Directory.GetFiles(FileLog.LogFolder).Except(before).Where(f => f != FileLog.LogFileName).OrderBy(f => f).ToArray();
			Action<string> write = text =>
			{
				Thread.Sleep(5);
				// Padding makes each message over 200 characters. With the 300 limit, the first
				// line fits and the second overflows, so the first is set aside.
				Log.Write(text + new string('.', 200), Log.MessageType.Information, MPLogInfoHolder.GetLogInfo(LogEventCodes.PDTServer.MDSInterface));
			};
			Log.ClearWritersList();
			Log.AddWriterToList(new FileLog(300) { LogSavePeriodDays = 2 });
			try
			{
				write("first");
				write("second");
				string first = Assert.Single(setAside());
				Assert.Contains(DateTime.Now.ToString("yyyyMMdd"), Path.GetFileName(first));
				Assert.Contains("first", File.ReadAllText(first));
				Assert.DoesNotContain("first", File.ReadAllText(FileLog.LogFileName));
				Assert.Contains("second", File.ReadAllText(FileLog.LogFileName));

				// Three days is past the two-day period, so the next set-aside deletes this file.
				File.SetLastWriteTime(first, DateTime.Now.AddDays(-3));
				write("third");
				string second = Assert.Single(setAside());
				Assert.Contains("second", File.ReadAllText(second));
				// One day is within the period, so this file survives the next set-aside and two
				// remain.
				File.SetLastWriteTime(second, DateTime.Now.AddDays(-1));
				write("fourth");
				Assert.Equal(2, setAside().Length);
				Assert.Contains(second, setAside());
			}
			finally
			{
				Log.ClearWritersList();
				foreach (string file in setAside())
					File.Delete(file);
				File.Delete(FileLog.LogFileName);
			}
		}

		[Fact]
		public void LogWriteReachesEveryWriter()
		{
			Recorder a = new Recorder(), b = new Recorder();
			Log.ClearWritersList();
			Log.AddWriterToList(a);
			Log.AddWriterToList(b);
			try
			{
				Log.Write("started", Log.MessageType.Information, MPLogInfoHolder.GetLogInfo(LogEventCodes.PDTServer.MDSInterface));
				Log.Write(new Exception("boom"), MPLogInfoHolder.GetLogInfo(LogEventCodes.PDTServer.MDSSettings));
			}
			finally
			{
				Log.ClearWritersList();
			}
			foreach (Recorder r in new[] { a, b })
			{
				Assert.Equal(2, r.Lines.Count);
				Assert.Equal("Information " + LogEventCodes.PDTServer.MDSInterface + " started", r.Lines[0]);
				// An exception is written as Error and carries its message.
				Assert.StartsWith("Error " + LogEventCodes.PDTServer.MDSSettings + " ", r.Lines[1]);
				Assert.Contains("boom", r.Lines[1]);
			}
		}
	}
}
