using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaneRen.MP2003.MobileDataServer.Devices.IO.Device
{
	internal static class DeviceClient
	{
		/// <summary>
		/// Виды подключения устройств.
		/// </summary>
		internal enum DeviceTypeEnum
		{
			Socket,
			IrDA
		}
	}

	/// <summary>
	/// Список видов подключения в порядке DeviceTypeEnum; Value - название для показа.
	/// </summary>
	internal class DeviceTypeHelper
	{
		/// <summary>
		/// The order must follow the DeviceTypeEnum values, because MainForm indexes this list with
		/// (int) of the enum.
		/// </summary>
		private readonly List<KeyValuePair<DeviceClient.DeviceTypeEnum, string>> items = new List<KeyValuePair<DeviceClient.DeviceTypeEnum, string>>
		{
			new KeyValuePair<DeviceClient.DeviceTypeEnum, string>(DeviceClient.DeviceTypeEnum.Socket, "Сетевое подключение (TCP/IP)"),
			new KeyValuePair<DeviceClient.DeviceTypeEnum, string>(DeviceClient.DeviceTypeEnum.IrDA, "Инфракрасный порт (IrDA)")
		};

		internal KeyValuePair<DeviceClient.DeviceTypeEnum, string> this[int index]
		{
			get { return items[index]; }
		}

		internal void SetBinding(BindingSource bindingSource)
		{
			// The list itself is bound; Key and Value are the properties to display or select.
			bindingSource.DataSource = items;
		}
	}
}
