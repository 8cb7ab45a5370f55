using System;

using QuaneRen.MP2003.DBManager.Updater;
using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Параметры подключения к БД программы.
	/// </summary>
	internal class DataBaseSettings
	{
		internal DBType DBType;
		internal string ServerName;
		internal string DBName;
		internal string Login;
		internal string Password;
		internal BaseVersion DBVersion;

		/// <summary>
		/// Starts from the PostgreSQL defaults; LoadFileSettings then overwrites them with the
		/// file's values.
		/// </summary>
		internal DataBaseSettings()
		{
			DBParam param = GetDefualtDBParam(DBType.Postgre);
			DBType = param.DBType;
			ServerName = param.ServerLocation;
			DBName = param.DBName;
			Login = param.Login;
			Password = param.Password;
		}

		internal string StringDBType
		{
			get
			{
				switch (DBType)
				{
					case DBType.MSSQL2000:		return "MS SQL Server 2000/MSDE";
					case DBType.Firebird200:	return "Firebird 2.0";
					case DBType.Interbase70:	return "Interbase 7.0";
					case DBType.Postgre:		return "PostgreSQL";
					case DBType.Access:			return "MS Access";
					default:					return CultureStrings.UnknownDBType;
				}
			}
		}

		internal DBParam GetDBParam()
		{
			// DBParam is a struct, so this returns a snapshot. SettingsManager hands this method
			// to MPDatabase.Param, so each call reads the current fields.
			DBParam param;
			param.DBType = DBType;
			param.ServerLocation = ServerName;
			param.DBName = DBName;
			param.Login = Login;
			param.Password = Password;
			return param;
		}

		/// <summary>
		/// Параметры подключения по умолчанию для типа БД.
		/// </summary>
		internal static DBParam GetDefualtDBParam(DBType dbType)
		{
			DBParam param;
			param.DBType = dbType;
			param.Password = string.Empty;
			param.DBName = "DataServer";
			switch (dbType)
			{
				case DBType.MSSQL2000:
					param.ServerLocation = "(local)";
					param.Login = "sa";
					break;
				case DBType.Firebird200:
					param.ServerLocation = "localhost";
					param.DBName = "DataServer.fdb";
					param.Login = "SYSDBA";
					break;
				case DBType.Interbase70:
					param.ServerLocation = string.Empty;
					param.DBName = "DataServer.gdb";
					param.Login = "SYSDBA";
					break;
				case DBType.Postgre:
					param.ServerLocation = "localhost";
					param.Login = "postgres";
					break;
				default:
					throw new NotImplementedException();
			}
			return param;
		}
	}
}
