using System;

using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Срок хранения журналов и расписание очистки БД.
	/// </summary>
	internal class DBCleanUpSettings
	{
		internal int ArchiveDays = 1;
		internal DateTime DayStartFrom = DateTime.Today;
		/// <summary>
		/// Defaults are logs kept one day and a daily cleanup at 03:00, starting today. Today is
		/// taken when the object is created.
		/// </summary>
		internal DateTime StartAtTime = DateTime.Today.AddHours(3);
		internal byte PeriodValue = 1;
		internal PeriodType PeriodType = PeriodType.Day;
		internal byte StartAtDay;

		/// <summary>
		/// ScheduleParam is a struct, so the result is a copy that later field changes do not
		/// affect.
		/// </summary>
		internal ScheduleParam GetScheduleParam()
		{
			ScheduleParam param;
			param.DayStartFrom = DayStartFrom;
			param.StartAtTime = StartAtTime;
			param.PeriodVal = PeriodValue;
			param.PeriodTp = PeriodType;
			param.StartAtDay = StartAtDay;
			return param;
		}
	}
}
