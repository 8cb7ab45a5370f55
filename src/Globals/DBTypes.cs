using System;

namespace QuaneRen.MP2003.Globals
{
	internal enum DBType
	{
		MSSQL2000,
		Firebird200,
		Interbase70,
		Postgre,
		Access
	}

	/// <summary>
	/// Параметры подключения к БД.
	/// </summary>
	internal struct DBParam
	{
		public DBType DBType;
		public string ServerLocation;
		public string DBName;
		public string Login;
		public string Password;
	}

	/// <summary>
	/// Порядок значений совпадает с порядком строк списка в SchedulerForm.
	/// </summary>
	internal enum PeriodType
	{
		Day,
		Week,
		Month
	}

	/// <summary>
	/// Расписание запуска.
	/// </summary>
	internal struct ScheduleParam
	{
		public DateTime DayStartFrom;
		public DateTime StartAtTime;
		public byte PeriodVal;
		public PeriodType PeriodTp;
		public byte StartAtDay;
	}

	internal static class DayOfWeekText
	{
		internal const string Monday = "Понедельник";
		internal const string Tuesday = "Вторник";
		internal const string Wednesday = "Среда";
		internal const string Thursday = "Четверг";
		internal const string Friday = "Пятница";
		internal const string Saturday = "Суббота";
		internal const string Sunday = "Воскресенье";
	}

	internal static class SyncConst
	{
		/// <summary>
		/// Имена столбцов таблицы параметров профиля поставки данных.
		/// </summary>
		internal static class DataPumpConfig
		{
			internal const string Key = "Key";
			internal const string Description = "Description";
			internal const string Value = "Value";
		}
	}
}
