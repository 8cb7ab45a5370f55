using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Net.Sockets;

using Npgsql;

using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer.Database.Drivers;

namespace QuaneRen.MP2003.Database
{
	/// <summary>
	/// Доступ к БД программы. Параметры подключения читаются при каждом обращении, любая ошибка
	/// БД передаётся как MPDbException с сообщением сервера.
	/// </summary>
	internal static class MPDatabase
	{
		/// <summary>
		/// Текущие параметры подключения; задаёт SettingsManager.
		/// </summary>
		internal static Func<DBParam> Param;

		/// <summary>
		/// Opens a new connection for each call and closes it when the action returns. Only
		/// DbException and SocketException are wrapped; other exceptions pass through unchanged.
		/// </summary>
		internal static T Run<T>(DBParam param, Func<NpgsqlConnection, T> action)
		{
			try
			{
				using (NpgsqlConnection connection = new NpgsqlConnection(PostgreDriver.GetConnectionString(param)))
				{
					connection.Open();
					// The result must not need the connection after this returns. Query reads its
					// reader to the end inside the action for this reason.
					return action(connection);
				}
			}
			catch (DbException ex)
			{
				throw new MPDbException(ex.Message, ex);
			}
			catch (SocketException ex)
			{
				throw new MPDbException(ex.Message, ex);
			}
		}

		internal static T Run<T>(Func<NpgsqlConnection, T> action)
		{
			// Param is called on every use, so new settings apply from the next call. If Param was
			// never set, this throws NullReferenceException.
			return Run(Param(), action);
		}

		/// <summary>
		/// Команда, в которой значения values доступны как @p0, @p1...
		/// </summary>
		internal static NpgsqlCommand Command(NpgsqlConnection connection, string sql, params object[] values)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, connection);
			// Values are bound as parameters p0, p1..., not pasted into the SQL text.
			for (int i = 0; i < values.Length; i++)
				command.Parameters.AddWithValue("p" + i, values[i]);
			return command;
		}

		internal static int Execute(string sql, params object[] values)
		{
			return Run(connection => Command(connection, sql, values).ExecuteNonQuery());
		}

		internal static object Scalar(string sql, params object[] values)
		{
			return Run(connection => Command(connection, sql, values).ExecuteScalar());
		}

		internal static List<object[]> Query(string sql, params object[] values)
		{
			return Run(connection =>
			{
				List<object[]> rows = new List<object[]>();
				using (NpgsqlDataReader reader = Command(connection, sql, values).ExecuteReader())
				{
					while (reader.Read())
					{
						object[] row = new object[reader.FieldCount];
						// NULL columns arrive as DBNull.Value.
						reader.GetValues(row);
						rows.Add(row);
					}
				}
				return rows;
			});
		}
	}
}
