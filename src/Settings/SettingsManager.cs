using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.DBManager.Updater;
using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Чтение и сохранение настроек: подключение к БД и задержка запуска - в файле настроек,
	/// остальное - в БД.
	/// </summary>
	internal class SettingsManager
	{
		/// <summary>
		/// The same invariant format is used to write and to parse dates. Changing it makes stored
		/// values unreadable by GetDate.
		/// </summary>
		private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		private readonly string fileName;
		private readonly MDSSettings settings = new MDSSettings();

		internal SettingsManager(string fileName)
		{
			this.fileName = fileName;
			// The method itself is passed, not a value, so MPDatabase sees later changes to
			// DBSettings. The binding is static, so the most recently constructed manager wins.
			MPDatabase.Param = settings.DBSettings.GetDBParam;
		}

		internal MDSSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// True, если файл настроек есть и читается.
		/// </summary>
		internal bool CheckFileSettings()
		{
			// Missing files and directories are IOExceptions and give false. Argument errors, such
			// as an empty name, still throw.
			try
			{
				using (File.OpenRead(fileName))
					return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		internal void LoadFileSettings()
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			// The shared store is cleared first, so keys absent from the file do not survive from
			// an earlier load.
			Globals.FileSettings.Values.Clear();
			foreach (XmlElement element in document.DocumentElement.SelectNodes("Setting"))
				Globals.FileSettings.Values[element.GetAttribute("Key")] = element.GetAttribute("Value");

			DataBaseSettings db = settings.DBSettings;
			// Each missing key keeps the current value. An unknown DBType name makes Enum.Parse
			// throw, and a non-integer delay makes int.Parse throw.
			db.DBType = (DBType)Enum.Parse(typeof(DBType), Globals.FileSettings.GetString("DBType", db.DBType.ToString()));
			db.ServerName = Globals.FileSettings.GetString("ServerName", db.ServerName);
			db.DBName = Globals.FileSettings.GetString("DBName", db.DBName);
			db.Login = Globals.FileSettings.GetString("Login", db.Login);
			db.Password = Globals.FileSettings.GetString("Password", db.Password);
			settings.GeneralSettings.StartupDelay = int.Parse(Globals.FileSettings.GetString(DBConst.waitBeforeConnect, "0"));
		}

		/// <summary>
		/// Записывает в файл настроек параметры подключения к БД и задержку запуска.
		/// </summary>
		internal void SaveFileSettings()
		{
			DataBaseSettings db = settings.DBSettings;
			// This writes into the shared store, so other keys read from the file are written back
			// unchanged.
			Dictionary<string, string> values = Globals.FileSettings.Values;
			values["DBType"] = db.DBType.ToString();
			values["ServerName"] = db.ServerName;
			values["DBName"] = db.DBName;
			values["Login"] = db.Login;
			values["Password"] = db.Password;
			values[DBConst.waitBeforeConnect] = settings.GeneralSettings.StartupDelay.ToString();

			XmlDocument document = new XmlDocument();
			document.AppendChild(document.CreateElement("Settings"));
			foreach (KeyValuePair<string, string> value in values)
			{
				XmlElement element = document.CreateElement("Setting");
				element.SetAttribute("Key", value.Key);
				element.SetAttribute("Value", value.Value);
				document.DocumentElement.AppendChild(element);
			}
			// The whole file is rewritten from the store.
			document.Save(fileName);
		}

		/// <summary>
		/// True, если БД - PostgreSQL и её таблица версии принадлежит мобильному серверу.
		/// </summary>
		internal static bool CheckDatabase()
		{
			// Other database types return false before any query runs.
			if (MPDatabase.Param().DBType != DBType.Postgre)
				return false;
			// The table is checked first, so a foreign database gives false instead of a query
			// error. Convert.ToInt32 is used because PostgreSQL count returns bigint. Connection
			// errors are not caught.
			if (Convert.ToInt32(MPDatabase.Scalar("SELECT count(*) FROM information_schema.tables WHERE table_name = 'db_version'")) == 0)
				return false;
			return Convert.ToInt32(MPDatabase.Scalar("SELECT count(*) FROM db_version WHERE system_type = @p0", (int)MDSSettings.SystemType)) > 0;
		}

		internal void LoadDBParameters()
		{
			// DBVersion is set only here, not by LoadSettings.
			settings.DBSettings.DBVersion = DBUpdater.GetVersion(MDSSettings.SystemType);
		}

		/// <summary>
		/// Читает настройки из БД; недопустимое значение даёт MDSException.
		/// </summary>
		internal void LoadSettings()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			// If a name occurs twice, the last row wins. Missing names are reported by GetValue.
			foreach (object[] row in MPDatabase.Query("SELECT name, value FROM mds_settings"))
				values[(string)row[0]] = (string)row[1];

			GeneralSettings general = settings.GeneralSettings;
			// A missing or unparsable value throws MDSException naming the key. Fields assigned
			// before it keep their new values.
			general.SystemTitle = GetValue(values, "SystemTitle");
			general.SystemId = GetInt(values, "SystemId");
			general.UsedSAreaIds = GetValue(values, "UsedSAreaIds");
			general.LogMaxSize = GetInt(values, "LogMaxSize");
			general.LockPassword = GetValue(values, "LockPassword");

			DBCleanUpSettings cleanUp = settings.DbCleanUPSettings;
			cleanUp.ArchiveDays = GetInt(values, "ArchiveDays");
			cleanUp.DayStartFrom = GetDate(values, "DayStartFrom");
			cleanUp.StartAtTime = GetDate(values, "StartAtTime");
			// Byte casts do not check range; in an unchecked context 300 becomes 44.
			cleanUp.PeriodValue = (byte)GetInt(values, "PeriodValue");
			// The stored integer is cast to PeriodType without a range check.
			cleanUp.PeriodType = (PeriodType)GetInt(values, "PeriodType");
			cleanUp.StartAtDay = (byte)GetInt(values, "StartAtDay");

			SynchronizationSettings sync = settings.SynchronizationSettings;
			sync.OnLinePort = GetInt(values, "OnLinePort");
			sync.SynchronizationEnabled = GetBool(values, "SynchronizationEnabled");
			sync.SynchronizationRealizationDisabled = GetBool(values, "SynchronizationRealizationDisabled");
			sync.SynchronizationNewDataDisabled = GetBool(values, "SynchronizationNewDataDisabled");
			sync.DsIPAddress = GetValue(values, "DsIPAddress");
			sync.DsIPPort = GetInt(values, "DsIPPort");
			sync.SelectedSyncProfile = GetInt(values, "SelectedSyncProfile");

			// Profiles are rebuilt from scratch. A duplicate profile_id makes Add throw.
			settings.DataPumpProfiles.Clear();
			foreach (object[] row in MPDatabase.Query("SELECT profile_id, title, user_profile FROM sync_profiles"))
				settings.DataPumpProfiles.Add((int)row[0], new DataPumpSynchronizationSettings((int)row[0], (string)row[1], (bool)row[2]));
			// Values are read after profiles. A profile_id without a profile throws
			// KeyNotFoundException, and an unknown key_id adds an extra entry.
			foreach (object[] row in MPDatabase.Query("SELECT profile_id, key_id, value FROM sync_profile_values"))
				settings.DataPumpProfiles[(int)row[0]][(DataPumpSyncSettingsKeys)row[1]] = (int)row[2];
		}

		/// <summary>
		/// Сохраняет изменённые в SettingsForm настройки: в БД и, для задержки запуска, в файл.
		/// </summary>
		internal void SaveSettings()
		{
			GeneralSettings general = settings.GeneralSettings;
			DBCleanUpSettings cleanUp = settings.DbCleanUPSettings;
			SynchronizationSettings sync = settings.SynchronizationSettings;
			// Numbers and dates use the invariant culture, so GetInt and GetDate parse them on any
			// machine. bool.ToString gives "True" or "False", which bool.TryParse accepts.
			Dictionary<string, string> values = new Dictionary<string, string>();
			values["SystemTitle"] = general.SystemTitle;
			values["SystemId"] = general.SystemId.ToString(CultureInfo.InvariantCulture);
			values["UsedSAreaIds"] = general.UsedSAreaIds;
			values["LogMaxSize"] = general.LogMaxSize.ToString(CultureInfo.InvariantCulture);
			values["LockPassword"] = general.LockPassword;
			values["ArchiveDays"] = cleanUp.ArchiveDays.ToString(CultureInfo.InvariantCulture);
			values["DayStartFrom"] = cleanUp.DayStartFrom.ToString(DateFormat, CultureInfo.InvariantCulture);
			values["StartAtTime"] = cleanUp.StartAtTime.ToString(DateFormat, CultureInfo.InvariantCulture);
			values["PeriodValue"] = cleanUp.PeriodValue.ToString(CultureInfo.InvariantCulture);
			values["PeriodType"] = ((int)cleanUp.PeriodType).ToString(CultureInfo.InvariantCulture);
			values["StartAtDay"] = cleanUp.StartAtDay.ToString(CultureInfo.InvariantCulture);
			values["OnLinePort"] = sync.OnLinePort.ToString(CultureInfo.InvariantCulture);
			values["SynchronizationEnabled"] = sync.SynchronizationEnabled.ToString();
			values["SynchronizationRealizationDisabled"] = sync.SynchronizationRealizationDisabled.ToString();
			values["SynchronizationNewDataDisabled"] = sync.SynchronizationNewDataDisabled.ToString();
			values["DsIPAddress"] = sync.DsIPAddress;
			values["DsIPPort"] = sync.DsIPPort.ToString(CultureInfo.InvariantCulture);
			values["SelectedSyncProfile"] = sync.SelectedSyncProfile.ToString(CultureInfo.InvariantCulture);
			foreach (KeyValuePair<string, string> value in values)
				MPDatabase.Execute("UPDATE mds_settings SET value = @p1 WHERE name = @p0", value.Key, value.Value);

			foreach (DataPumpSynchronizationSettings profile in settings.DataPumpProfiles.Values)
			{
				// Only user profiles opened for editing are written, and only their existing value
				// rows.
				if (!profile.UserProfile || !profile.CorrectionNeeded)
					continue;
				foreach (DataPumpSyncSettingsKeys key in Enum.GetValues(typeof(DataPumpSyncSettingsKeys)))
					MPDatabase.Execute("UPDATE sync_profile_values SET value = @p2 WHERE profile_id = @p0 AND key_id = @p1", profile.ProfileID, (int)key, profile[key]);
				// The flag is cleared only after all of the profile's values are stored.
				profile.CorrectionNeeded = false;
			}

			// The file is written last, so a database error leaves it unchanged. StartupDelay is
			// stored only there.
			SaveFileSettings();
		}

		private static string GetValue(Dictionary<string, string> values, string name)
		{
			string value;
			if (!values.TryGetValue(name, out value))
				throw new MDSException(CultureStrings.IncorrectedValue + " " + name);
			return value;
		}

		private static int GetInt(Dictionary<string, string> values, string name)
		{
			int value;
			// "1000" passes; "1 000" or "1.5" throws MDSException.
			if (!int.TryParse(GetValue(values, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				throw new MDSException(CultureStrings.IncorrectedValue + " " + name);
			return value;
		}

		private static bool GetBool(Dictionary<string, string> values, string name)
		{
			bool value;
			if (!bool.TryParse(GetValue(values, name), out value))
				throw new MDSException(CultureStrings.IncorrectedValue + " " + name);
			return value;
		}

		private static DateTime GetDate(Dictionary<string, string> values, string name)
		{
			DateTime value;
			// Only the exact format parses: "2020-02-03 04:05:06" passes, "2020-02-03" does not.
			if (!DateTime.TryParseExact(GetValue(values, name), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
				throw new MDSException(CultureStrings.IncorrectedValue + " " + name);
			return value;
		}
	}
}
