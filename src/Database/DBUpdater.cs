using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using Npgsql;

using QuaneRen.MP2003.Database;

namespace QuaneRen.MP2003.DBManager.Updater
{
	/// <summary>
	/// Версия БД: старший и младший номера.
	/// </summary>
	internal struct BaseVersion
	{
		internal readonly int HiVer;
		internal readonly int LoVer;

		internal BaseVersion(int hiVer, int loVer)
		{
			HiVer = hiVer;
			LoVer = loVer;
		}

		internal string Ver
		{
			get { return HiVer + "." + LoVer; }
		}

		public override string ToString()
		{
			return Ver;
		}

		public override bool Equals(object obj)
		{
			return obj is BaseVersion && this == (BaseVersion)obj;
		}

		public override int GetHashCode()
		{
			// Equal versions give equal hashes; for example, 2.5 gives 2 * 65536 + 5 = 131077.
			return HiVer * 65536 + LoVer;
		}

		public static bool operator ==(BaseVersion a, BaseVersion b)
		{
			return a.HiVer == b.HiVer && a.LoVer == b.LoVer;
		}

		public static bool operator !=(BaseVersion a, BaseVersion b)
		{
			return !(a == b);
		}

		public static bool operator <(BaseVersion a, BaseVersion b)
		{
			// The high number is compared first, then the low one, as integers: 1.9 < 2.0 and 2.3
			// < 2.10.
			return a.HiVer < b.HiVer || a.HiVer == b.HiVer && a.LoVer < b.LoVer;
		}

		public static bool operator >(BaseVersion a, BaseVersion b)
		{
			return b < a;
		}
	}

	/// <summary>
	/// Обновление БД по скрипту: блоки SQL, каждый под заголовком "-- version X.Y".
	/// </summary>
	internal static class DBUpdater
	{
		/// <summary>
		/// The header must fill the whole line, for example "-- version 2.10". Letter case and the
		/// spacing around the words do not matter.
		/// </summary>
		private static readonly Regex header = new Regex(@"^--\s*version\s+(\d+)\.(\d+)\s*$", RegexOptions.IgnoreCase);

		internal static BaseVersion GetVersion(SystemType systemType)
		{
			List<object[]> rows = MPDatabase.Query("SELECT hi_ver, lo_ver FROM db_version WHERE system_type = @p0", (int)systemType);
			// Only the first row is read. An empty result throws, and both columns must come back
			// as int for the casts to succeed.
			return new BaseVersion((int)rows[0][0], (int)rows[0][1]);
		}

		/// <summary>
		/// Выполняет по порядку, каждый в своей транзакции, блоки скрипта с версией выше версии БД
		/// и старшим номером меньше bound, и записывает новую версию.
		/// </summary>
		internal static void UpdateBase(SystemType systemType, ushort bound, string scriptFile)
		{
			BaseVersion current = GetVersion(systemType);
			// Block stays null until the first header, so lines before it are never run.
			BaseVersion blockVersion = current;
			List<string> block = null;
			foreach (string line in File.ReadAllLines(scriptFile))
			{
				Match match = header.Match(line);
				if (!match.Success)
				{
					if (block != null)
						block.Add(line);
					continue;
				}
				// A block runs only when the next header is found. Current advances only past a
				// block that committed, so blocks must appear in ascending order.
				current = RunBlock(systemType, bound, current, blockVersion, block);
				blockVersion = new BaseVersion(int.Parse(match.Groups[1].Value), int.Parse(match.Groups[2].Value));
				block = new List<string>();
			}
			// The last block has no header after it, so it runs here.
			RunBlock(systemType, bound, current, blockVersion, block);
		}

		private static BaseVersion RunBlock(SystemType systemType, ushort bound, BaseVersion current, BaseVersion version, List<string> block)
		{
			// Blocks at or below the base version are skipped, so running the script again repeats
			// nothing. Blocks whose high number is at or above bound are skipped too.
			if (block == null || !(version > current) || version.HiVer >= bound)
				return current;
			MPDatabase.Run(connection =>
			{
				// The block and the version row share one transaction. If either fails, the
				// transaction is disposed without Commit, the MPDbException propagates, and no
				// later block runs.
				using (NpgsqlTransaction transaction = connection.BeginTransaction())
				{
					MPDatabase.Command(connection, string.Join("\n", block)).ExecuteNonQuery();
					MPDatabase.Command(connection, "UPDATE db_version SET hi_ver = @p0, lo_ver = @p1 WHERE system_type = @p2",
						version.HiVer, version.LoVer, (int)systemType).ExecuteNonQuery();
					transaction.Commit();
				}
				return 0;
			});
			return version;
		}
	}
}
