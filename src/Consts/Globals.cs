using System;
using System.Windows.Forms;
using QuaneRen.MP2003.Globals;


namespace QuaneRen.MP2003.MobileDataServer.Consts
{
	internal static class Globals
	{
		#region Application
		internal const String Application = "Chelentano";
		#endregion

		#region Autorun

		#region Registry DataBase
		/// <summary>
		/// Relative path of the Windows Run key, whose values Windows launches at user logon; the
		/// registry hive is chosen where it is opened.
		/// </summary>
		internal const String KeyName = @"Software\Microsoft\Windows\CurrentVersion\Run";
		#endregion

		#region Run Params
		internal const String ParamRunService = "/hidden";
		#endregion

		#endregion

		#region Messages
		internal static String Warning = "Warning";
		#endregion

		#region Paths
		/// <summary>
		/// No separator is inserted, so this relies on ApplicationBase ending with a path
		/// separator.
		/// </summary>
		internal static String RemotingConfigFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "MobileDataServer.config";
		#endregion
	}
}
