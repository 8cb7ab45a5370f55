using System.Runtime.Serialization.Formatters;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer.Consts;
using QuaneRen.MP2003.MobileDataServer.Database.Drivers;


namespace QuaneRen.MP2003.MobileDataServer
{
	/// <summary>
	/// None is the zero value, so an unassigned field of this type reads as None.
	/// </summary>
	internal enum UserCloseReason
	{
		None,
		Quit,
		Reboot
	}
}
