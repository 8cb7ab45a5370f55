using Npgsql;

using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MobileDataServer.Database.Drivers
{
	/// <summary>
	/// Строка подключения к PostgreSQL.
	/// </summary>
	internal static class PostgreDriver
	{
		internal static string GetConnectionString(DBParam param)
		{
			// The builder quotes the values, so a ';' or quote in a password cannot set other
			// keys.
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
			builder.Host = param.ServerLocation;
			builder.Database = param.DBName;
			builder.Username = param.Login;
			builder.Password = param.Password;
			return builder.ToString();
		}
	}
}
