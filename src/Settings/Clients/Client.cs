using System.Collections.Generic;

using QuaneRen.MP2003.Database;

namespace QuaneRen.MP2003.MobileDataServer.Settings.Clients
{
	/// <summary>
	/// Мобильный клиент сервера, хранится в таблице clients.
	/// </summary>
	internal class Client
	{
		/// <summary>
		/// Клиент ещё не записан в БД.
		/// </summary>
		internal bool NewClient = true;
		internal string Id = string.Empty;
		internal int SAreaId;
		internal string Name = string.Empty;
		internal bool Blocked;

		internal static List<Client> LoadClients()
		{
			List<Client> clients = new List<Client>();
			foreach (object[] row in MPDatabase.Query("SELECT client_id, sarea_id, name, blocked FROM clients ORDER BY client_id"))
				clients.Add(new Client { NewClient = false, Id = (string)row[0], SAreaId = (int)row[1], Name = (string)row[2], Blocked = (bool)row[3] });
			return clients;
		}

		/// <summary>
		/// Добавляет нового клиента в БД или записывает изменения существующего.
		/// </summary>
		internal void Save()
		{
			if (NewClient)
				MPDatabase.Execute("INSERT INTO clients (client_id, sarea_id, name, blocked) VALUES (@p0, @p1, @p2, @p3)", Id, SAreaId, Name, Blocked);
			else
				MPDatabase.Execute("UPDATE clients SET sarea_id = @p1, name = @p2, blocked = @p3 WHERE client_id = @p0", Id, SAreaId, Name, Blocked);
			NewClient = false;
		}

		internal void Delete()
		{
			MPDatabase.Execute("DELETE FROM clients WHERE client_id = @p0", Id);
		}
	}
}
