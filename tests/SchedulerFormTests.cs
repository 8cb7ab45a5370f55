using System;
using System.Windows.Forms;

using QuaneRen.MP2003.Globals;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	public class SchedulerFormTests
	{
		[Fact]
		public void WeeklyScheduleKeepsItsDayOnReopening()
		{
			// StartAtDay 3 must show as Wednesday and come back as 3.
			ScheduleParam schedule = new ScheduleParam { DayStartFrom = DateTime.Today, StartAtTime = DateTime.Today, PeriodVal = 1, PeriodTp = PeriodType.Week, StartAtDay = 3 };
			string shownDay = null;
			bool result = Dialogs.Run(() => SchedulerForm.ManageScheduler(Dialogs.Owner, ref schedule),
				form => { shownDay = (string)Dialogs.Get<ComboBox>(form, "cbxPeriod").SelectedItem; Dialogs.Click(form, "btnOK"); });
			Assert.True(result);
			Assert.Equal(DayOfWeekText.Wednesday, shownDay);
			Assert.Equal(3, schedule.StartAtDay);
		}

		[Fact]
		public void PeriodTypeIsRequiredAndAMonthlyDayComesBack()
		{
			ScheduleParam schedule = new ScheduleParam { DayStartFrom = DateTime.Today, StartAtTime = DateTime.Today, PeriodVal = 1, PeriodTp = PeriodType.Day };
			// With no period type selected, OK is refused.
			bool result = Dialogs.Run(() => SchedulerForm.ManageScheduler(Dialogs.Owner, ref schedule),
				form => { Dialogs.Get<ComboBox>(form, "cbxPeriodType").SelectedIndex = -1; Dialogs.Click(form, "btnOK"); },
				Dialogs.Ok,
				form =>
				{
					// PeriodType values double as list indices, so the list order must follow the
					// enum.
					Dialogs.Get<ComboBox>(form, "cbxPeriodType").SelectedIndex = (int)PeriodType.Month;
					// Monthly days are index plus one: index 14 gives day 15.
					Dialogs.Get<ComboBox>(form, "cbxPeriod").SelectedIndex = 14;
					Dialogs.Click(form, "btnOK");
				});
			Assert.True(result);
			Assert.Equal(new[] { CultureStrings.SchedulerPeriodNotSelected }, Dialogs.Messages);
			Assert.Equal(PeriodType.Month, schedule.PeriodTp);
			Assert.Equal(15, schedule.StartAtDay);
		}
	}
}
