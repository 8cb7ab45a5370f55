using System;
using System.Collections.Generic;

namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Общие параметры сервера.
	/// </summary>
	internal class GeneralSettings
	{
		internal string SystemTitle = "Сервер данных";
		internal int SystemId = 1000;
		/// <summary>
		/// Используемые торговые площадки через запятую; "0" - свободный ввод площадки.
		/// </summary>
		internal string UsedSAreaIds = "0";
		/// <summary>
		/// Задержка перед подключением к БД, с; хранится в файле настроек.
		/// </summary>
		internal int StartupDelay;
		/// <summary>
		/// Размер файла журнала, МБ.
		/// </summary>
		internal int LogMaxSize = 10;
		internal string LockPassword = string.Empty;

		/// <summary>
		/// Параметр, которым помечаются записи журнала в БД: идентификатор системы.
		/// </summary>
		internal int GetDBLogParameters()
		{
			return SystemId;
		}

		internal static void ParseUsedSAreasString(string text, List<int> ids)
		{
			ids.Clear();
			if (text.Trim() == "0")
				return;
			foreach (string id in text.Split(','))
			{
				if (id.Trim().Length > 0)
					ids.Add(int.Parse(id));
			}
		}

		internal static string GetUsedSAreasString(List<int> ids)
		{
			if (ids.Count == 0)
				return "0";
			return string.Join(",", ids.ConvertAll(id => id.ToString()).ToArray());
		}
	}
}
