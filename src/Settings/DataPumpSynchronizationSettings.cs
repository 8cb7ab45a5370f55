using System;
using System.Collections.Generic;

namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Параметры профиля поставки данных.
	/// </summary>
	internal enum DataPumpSyncSettingsKeys
	{
		SyncInterval,
		PackageSize,
		RetryCount
	}

	/// <summary>
	/// Профиль поставки данных: предопределённый или пользовательский.
	/// </summary>
	internal class DataPumpSynchronizationSettings
	{
		private readonly Dictionary<DataPumpSyncSettingsKeys, int> values = new Dictionary<DataPumpSyncSettingsKeys, int>();

		internal readonly int ProfileID;
		internal readonly string ProfileTitle;
		/// <summary>
		/// Изменять можно только пользовательские профили.
		/// </summary>
		internal readonly bool UserProfile;
		/// <summary>
		/// Профиль открыт для правки и сохраняется вместе с настройками.
		/// </summary>
		internal bool CorrectionNeeded;

		internal DataPumpSynchronizationSettings(int profileID, string profileTitle, bool userProfile)
		{
			ProfileID = profileID;
			ProfileTitle = profileTitle;
			UserProfile = userProfile;
			foreach (DataPumpSyncSettingsKeys key in Enum.GetValues(typeof(DataPumpSyncSettingsKeys)))
				values[key] = 0;
		}

		internal int this[DataPumpSyncSettingsKeys key]
		{
			get { return values[key]; }
			set { values[key] = value; }
		}

		internal static string GetKeyDescription(DataPumpSyncSettingsKeys key)
		{
			switch (key)
			{
				case DataPumpSyncSettingsKeys.SyncInterval:	return "Период синхронизации, мин";
				case DataPumpSyncSettingsKeys.PackageSize:	return "Размер пакета, записей";
				case DataPumpSyncSettingsKeys.RetryCount:	return "Число повторов при ошибке";
				default:									throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Бросает исключение с текстом для пользователя, если значение недопустимо.
		/// </summary>
		internal static void CheckKeyValue(DataPumpSyncSettingsKeys key, int value)
		{
			if (key == DataPumpSyncSettingsKeys.SyncInterval && value <= 0)
				throw new MDSException(CultureStrings.WrongUpdateInterval);
			if (value < 0)
				throw new MDSException(CultureStrings.ValueMustBeNonNegative);
		}
	}
}
