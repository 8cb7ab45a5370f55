using System;
using System.Windows.Forms;

using QuaneRen.MP2003;
using QuaneRen.MP2003.Globals;

namespace QuaneRen.Globals.Forms
{
	/// <summary>
	/// Окна сообщений с заголовком - названием программы.
	/// </summary>
	internal class MPMessage
	{
		/// <summary>
		/// Protected, so no instances can be made, but the class of the same name in
		/// QuaneRen.MP2003.Globals.Forms can still derive from it.
		/// </summary>
		protected MPMessage()
		{
		}

		private static string Caption
		{
			// Always the MobliDataServer name, whichever system is running.
			get { return AppInfo.GetAppName(SystemType.MobliDataServer); }
		}

		internal static void ShowInfo(string text)
		{
			MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		internal static void ShowWarning(string text)
		{
			MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		internal static void ShowError(string text)
		{
			MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		internal static void ShowErrorEx(string text, Exception ex)
		{
			// The exception message is put on its own line after text.
			ShowError(text + Environment.NewLine + ex.Message);
		}

		internal static DialogResult YesNoQuestion(string text)
		{
			return MessageBox.Show(text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}

namespace QuaneRen.MP2003.Globals.Forms
{
	/// <summary>
	/// То же, что QuaneRen.Globals.Forms.MPMessage.
	/// </summary>
	internal class MPMessage : QuaneRen.Globals.Forms.MPMessage
	{
	}
}
