using System;
using System.Collections.Generic;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.MobileDataServer.Devices.IO.Device;

namespace QuaneRen.MP2003.MobileDataServer.Settings.Connections
{
	internal enum DeviceConnectionState
	{
		Allow,
		Block
	}

	/// <summary>
	/// Профиль подключения рабочей станции, хранится в таблице connections.
	/// </summary>
	internal abstract class BaseConnectionSettings
	{
		/// <summary>
		/// Идентификатор в БД; 0 - профиль ещё не записан.
		/// </summary>
		internal int ConnectionId;
		internal DeviceConnectionState DeviceConnectionState;

		internal abstract DeviceClient.DeviceTypeEnum DeviceType { get; }

		/// <summary>
		/// Only the pair's Key is used. Only Socket and IrDA have settings classes; any other type
		/// throws NotImplementedException.
		/// </summary>
		internal static BaseConnectionSettings CreateConnection(KeyValuePair<DeviceClient.DeviceTypeEnum, string> deviceType)
		{
			switch (deviceType.Key)
			{
				case DeviceClient.DeviceTypeEnum.Socket:	return new SocketConnectionSettings();
				case DeviceClient.DeviceTypeEnum.IrDA:		return new IrDAConnectionSettings();
				default:									throw new NotImplementedException();
			}
		}

		internal static List<BaseConnectionSettings> LoadConnections()
		{
			List<BaseConnectionSettings> connections = new List<BaseConnectionSettings>();
			foreach (object[] row in MPDatabase.Query("SELECT connection_id, device_type, ip_address, ip_port, irda_connection, state FROM connections ORDER BY connection_id"))
			{
				DeviceClient.DeviceTypeEnum deviceType = (DeviceClient.DeviceTypeEnum)row[1];
				// No exception is caught here, so one row with a type other than Socket or IrDA
				// ends the whole load.
				BaseConnectionSettings connection = CreateConnection(new DeviceTypeHelper()[(int)deviceType]);
				connection.ConnectionId = (int)row[0];
				connection.DeviceConnectionState = (DeviceConnectionState)row[5];
				// Only the columns of the profile's own type are read. Save writes the other
				// type's columns as NULL.
				if (deviceType == DeviceClient.DeviceTypeEnum.Socket)
				{
					((SocketConnectionSettings)connection).IPAddress = (string)row[2];
					((SocketConnectionSettings)connection).IPPort = (int)row[3];
				}
				else
					((IrDAConnectionSettings)connection).IrDAConnection = (string)row[4];
				connections.Add(connection);
			}
			return connections;
		}

		/// <summary>
		/// Добавляет профиль в БД или записывает его изменения.
		/// </summary>
		internal void Save()
		{
			SocketConnectionSettings socket = this as SocketConnectionSettings;
			IrDAConnectionSettings irda = this as IrDAConnectionSettings;
			// The order matches @p0..@p5 in both statements. The INSERT uses only the first five
			// values, and ConnectionId serves only the UPDATE. The other type's columns become
			// DBNull, so a row holds the settings of one type only.
			object[] values = {
				(int)DeviceType,
				socket != null ? (object)socket.IPAddress : DBNull.Value,
				socket != null ? (object)socket.IPPort : DBNull.Value,
				irda != null ? (object)irda.IrDAConnection : DBNull.Value,
				(int)DeviceConnectionState,
				ConnectionId };
			// ConnectionId 0 means the profile is not stored yet. The id returned by RETURNING is
			// kept, so the next Save updates that row.
			if (ConnectionId == 0)
				ConnectionId = (int)MPDatabase.Scalar("INSERT INTO connections (device_type, ip_address, ip_port, irda_connection, state) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING connection_id", values);
			else
				MPDatabase.Execute("UPDATE connections SET device_type = @p0, ip_address = @p1, ip_port = @p2, irda_connection = @p3, state = @p4 WHERE connection_id = @p5", values);
		}

		internal void Delete()
		{
			// An unsaved profile has ConnectionId 0 and matches only a row with id 0.
			MPDatabase.Execute("DELETE FROM connections WHERE connection_id = @p0", ConnectionId);
		}
	}

	/// <summary>
	/// Подключение по сети TCP/IP.
	/// </summary>
	internal class SocketConnectionSettings : BaseConnectionSettings
	{
		internal string IPAddress = string.Empty;
		internal int IPPort;

		internal override DeviceClient.DeviceTypeEnum DeviceType
		{
			get { return DeviceClient.DeviceTypeEnum.Socket; }
		}

		public override string ToString()
		{
			return IPAddress + ":" + IPPort;
		}
	}

	/// <summary>
	/// Подключение через инфракрасный порт.
	/// </summary>
	internal class IrDAConnectionSettings : BaseConnectionSettings
	{
		internal const string IrDAConnectionDefaultValue = "MobileDataServer";

		internal string IrDAConnection = IrDAConnectionDefaultValue;

		internal override DeviceClient.DeviceTypeEnum DeviceType
		{
			get { return DeviceClient.DeviceTypeEnum.IrDA; }
		}

		public override string ToString()
		{
			return CultureStrings.IrDAConnectionString + IrDAConnection;
		}
	}
}
