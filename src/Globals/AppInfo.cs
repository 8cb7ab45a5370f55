using System;
using System.Collections.Generic;
using System.IO;

namespace QuaneRen.MP2003.Globals
{
	internal static class AppInfo
	{
		internal static string GetAppName(SystemType systemType)
		{
			switch (systemType)
			{
				case SystemType.MobliDataServer:
					return "Мобильный сервер данных";
				default:
					throw new NotImplementedException();
			}
		}
	}

	internal static class Autorun
	{
		/// <summary>
		/// Ключ командной строки, снимающий блокировку программы.
		/// </summary>
		internal const string ParamUnlockApp = "/unlock";
	}

	internal static class DBConst
	{
		/// <summary>
		/// Ключ задержки перед подключением к БД (в секундах) в файле настроек.
		/// </summary>
		internal const string waitBeforeConnect = "WaitBeforeConnect";

		/// <summary>
		/// Скрипт обновления БД рядом с программой.
		/// </summary>
		internal static readonly string UpdateScriptFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MobileDataServer.sql");
	}

	/// <summary>
	/// Значения файла настроек, прочитанные SettingsManager.LoadFileSettings.
	/// </summary>
	internal static class FileSettings
	{
		internal static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

		internal static string GetString(string key, string defaultValue)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}
	}

	/// <summary>
	/// Завершение программы без сообщения.
	/// </summary>
	internal class AppExitException : Exception
	{
	}

	/// <summary>
	/// Ошибка БД.
	/// </summary>
	internal class MPDbException : Exception
	{
		internal MPDbException(string message) : base(message)
		{
		}

		internal MPDbException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
