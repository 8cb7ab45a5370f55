using System.Collections.Generic;

namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Все настройки мобильного сервера.
	/// </summary>
	internal class MDSSettings
	{
		internal static SystemType SystemType
		{
			get { return SystemType.MobliDataServer; }
		}

		/// <summary>
		/// The fields are readonly, so loading fills these same instances rather than replacing
		/// them.
		/// </summary>
		internal readonly GeneralSettings GeneralSettings = new GeneralSettings();
		internal readonly DataBaseSettings DBSettings = new DataBaseSettings();
		internal readonly DBCleanUpSettings DbCleanUPSettings = new DBCleanUpSettings();
		internal readonly SynchronizationSettings SynchronizationSettings = new SynchronizationSettings();
		/// <summary>
		/// Профили поставки данных по их идентификаторам.
		/// </summary>
		internal readonly SortedDictionary<int, DataPumpSynchronizationSettings> DataPumpProfiles = new SortedDictionary<int, DataPumpSynchronizationSettings>();

		internal List<int> GetProfileIDs()
		{
			// SortedDictionary yields the ids in ascending order.
			return new List<int>(DataPumpProfiles.Keys);
		}

		internal DataPumpSynchronizationSettings GetDataPumpSettings(int id)
		{
			// An unknown id throws KeyNotFoundException.
			return DataPumpProfiles[id];
		}
	}
}
