using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuaneRen.Globals.Forms;
using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer.Settings;
using QuaneRen.MP2003.MobileDataServer.Settings.Clients;
using QuaneRen.MP2003.MobileDataServer.Settings.Connections;
using QuaneRen.MP2003.MobileDataServer.Devices.IO.Device;

namespace QuaneRen.MP2003.MobileDataServer
{
	/// <summary>
	/// Главное окно сервера: профили подключения и мобильные клиенты из БД.
	/// </summary>
	internal class MainForm : Form
	{
		private readonly SettingsManager settingsManager;
		private UserCloseReason userCloseReason;

		/// <summary>
		/// The lists are filled from the database here, so a load failure stops the form from being
		/// created.
		/// </summary>
		internal MainForm(SettingsManager settingsManager)
		{
			InitializeComponent();

			this.settingsManager = settingsManager;
			lblConnections.Text = CultureStrings.ConnectionsLabel;
			UpdateCaption();
			// Autostart runs the server with /hidden.
			if (Program.CommandLineHasArg(Consts.Globals.ParamRunService))
				WindowState = FormWindowState.Minimized;

			foreach (BaseConnectionSettings connection in BaseConnectionSettings.LoadConnections())
				lvConnections.Items.Add(CreateItem(connection));
			foreach (Client client in Client.LoadClients())
				lvClients.Items.Add(CreateItem(client));
		}

		/// <summary>
		/// Как закрыто окно: Quit - кнопкой "Выход", Reboot - для перезапуска на новой БД.
		/// </summary>
		internal UserCloseReason UserCloseReason
		{
			get { return userCloseReason; }
		}

		private void UpdateCaption()
		{
			// Rebuilt after settings are saved, so a new SystemTitle shows at once.
			Text = AppInfo.GetAppName(MDSSettings.SystemType) + " - " + settingsManager.Settings.GeneralSettings.SystemTitle;
		}

		private static ListViewItem CreateItem(BaseConnectionSettings connection)
		{
			// (int)DeviceType indexes DeviceTypeHelper, so that list must stay in enum order.
			ListViewItem item = new ListViewItem(new string[] { new DeviceTypeHelper()[(int)connection.DeviceType].Value, connection.ToString(),
				connection.DeviceConnectionState == DeviceConnectionState.Block ? "Заблокировано" : "Разрешено" });
			item.Tag = connection;
			return item;
		}

		private static ListViewItem CreateItem(Client client)
		{
			ListViewItem item = new ListViewItem(new string[] { client.Id, client.SAreaId.ToString(), client.Name,
				client.Blocked ? "Заблокирован" : string.Empty });
			item.Tag = client;
			return item;
		}

		private static ListViewItem GetSelectedItem(ListView listView)
		{
			// MultiSelect is off, so at most one item is selected.
			return listView.SelectedItems.Count == 0 ? null : listView.SelectedItems[0];
		}

		private static void UpdateItem(ListViewItem item, ListViewItem newItem)
		{
			// Copies only the texts; the item and its Tag stay in place. Both items must have the
			// same number of subitems.
			for (int i = 0; i < newItem.SubItems.Count; i++)
				item.SubItems[i].Text = newItem.SubItems[i].Text;
		}

		private List<int> GetUsedSAreas()
		{
			List<int> ids = new List<int>();
			GeneralSettings.ParseUsedSAreasString(settingsManager.Settings.GeneralSettings.UsedSAreaIds, ids);
			// Нет списка площадок: клиенту площадка вводится свободно.
			if (ids.Count == 0)
				ids.Add(0);
			return ids;
		}

		#region Обработчики событий
		private void btnAddConnection_Click(object sender, EventArgs e)
		{
			BaseConnectionSettings connection;
			if (ManageConnectionForm.AddConnection(this, out connection))
			{
				// Save runs before the row is added, so if Save throws, the list does not change.
				connection.Save();
				lvConnections.Items.Add(CreateItem(connection));
			}
		}

		private void btnChangeConnection_Click(object sender, EventArgs e)
		{
			ListViewItem item = GetSelectedItem(lvConnections);
			if (item == null)
				return;
			BaseConnectionSettings connection = (BaseConnectionSettings)item.Tag;
			if (ManageConnectionForm.ChangeConnection(this, connection))
			{
				connection.Save();
				UpdateItem(item, CreateItem(connection));
			}
		}

		private void btnRemoveConnection_Click(object sender, EventArgs e)
		{
			ListViewItem item = GetSelectedItem(lvConnections);
			// The record is deleted before the row is removed. If Delete throws, the row stays.
			if (item == null || MPMessage.YesNoQuestion(CultureStrings.ConfirmConnectionRemove) != DialogResult.Yes)
				return;
			((BaseConnectionSettings)item.Tag).Delete();
			lvConnections.Items.Remove(item);
		}

		private void btnAddClient_Click(object sender, EventArgs e)
		{
			Client client = new Client();
			if (!ManageClientsForm.ManageClient(this, GetUsedSAreas().AsReadOnly(), client))
				return;
			// Duplicates are checked only after the dialog, against the rows shown, with a
			// case-sensitive Id comparison.
			foreach (ListViewItem item in lvClients.Items)
			{
				if (((Client)item.Tag).Id == client.Id)
				{
					MPMessage.ShowWarning(CultureStrings.ClientAlredyExists);
					return;
				}
			}
			client.Save();
			lvClients.Items.Add(CreateItem(client));
		}

		private void btnChangeClient_Click(object sender, EventArgs e)
		{
			ListViewItem item = GetSelectedItem(lvClients);
			if (item == null)
				return;
			Client client = (Client)item.Tag;
			if (ManageClientsForm.ManageClient(this, GetUsedSAreas().AsReadOnly(), client))
			{
				client.Save();
				UpdateItem(item, CreateItem(client));
			}
		}

		private void btnRemoveClient_Click(object sender, EventArgs e)
		{
			ListViewItem item = GetSelectedItem(lvClients);
			// The format gets a line break as {0}.
			if (item == null || MPMessage.YesNoQuestion(string.Format(CultureStrings.ConfirmClientRemove, Environment.NewLine)) != DialogResult.Yes)
				return;
			((Client)item.Tag).Delete();
			lvClients.Items.Remove(item);
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
			bool rebootRequired;
			if (!SettingsForm.ShowSettings(this, settingsManager.Settings, out rebootRequired))
				return;
			// On a reboot only the file settings are saved, and the window closes with Reboot.
			if (rebootRequired)
			{
				// Another database was chosen: the program restarts on it.
				settingsManager.SaveFileSettings();
				MPMessage.ShowInfo(CultureStrings.RebootNeeded);
				userCloseReason = UserCloseReason.Reboot;
				Close();
				return;
			}
			settingsManager.SaveSettings();
			UpdateCaption();
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			userCloseReason = UserCloseReason.Quit;
			Close();
		}
		#endregion

		#region Рабочие функции
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblConnections;
		private System.Windows.Forms.ListView lvConnections;
		private System.Windows.Forms.Button btnAddConnection;
		private System.Windows.Forms.Button btnChangeConnection;
		private System.Windows.Forms.Button btnRemoveConnection;
		private System.Windows.Forms.Label lblClients;
		private System.Windows.Forms.ListView lvClients;
		private System.Windows.Forms.Button btnAddClient;
		private System.Windows.Forms.Button btnChangeClient;
		private System.Windows.Forms.Button btnRemoveClient;
		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Button btnExit;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static ListView CreateListView(int top, string[] columns)
		{
			ListView listView = new ListView();
			listView.FullRowSelect = true;
			listView.HideSelection = false;
			listView.MultiSelect = false;
			listView.View = System.Windows.Forms.View.Details;
			listView.Location = new System.Drawing.Point(8, top);
			listView.Size = new System.Drawing.Size(440, 150);
			// Each column gets an equal share of the 440 px width minus 2: 144 px for three
			// columns, 108 px for four.
			foreach (string column in columns)
				listView.Columns.Add(column, 440 / columns.Length - 2);
			return listView;
		}

		private static Button CreateButton(string text, int top, EventHandler click)
		{
			Button button = new Button();
			// Buttons sit at x 456, just to the right of the 440-wide lists that start at x 8.
			button.Location = new System.Drawing.Point(456, top);
			button.Size = new System.Drawing.Size(104, 26);
			button.Text = text;
			button.Click += click;
			return button;
		}

		/// <summary>
		/// Settings and Exit share top 364; Settings is then moved to x 8, so the two sit at
		/// opposite sides.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblConnections = new System.Windows.Forms.Label();
			this.lvConnections = CreateListView(26, new string[] { "Тип", "Параметры", "Состояние" });
			this.btnAddConnection = CreateButton("Добавить...", 26, new System.EventHandler(this.btnAddConnection_Click));
			this.btnChangeConnection = CreateButton("Изменить...", 58, new System.EventHandler(this.btnChangeConnection_Click));
			this.btnRemoveConnection = CreateButton("Удалить", 90, new System.EventHandler(this.btnRemoveConnection_Click));
			this.lblClients = new System.Windows.Forms.Label();
			this.lvClients = CreateListView(204, new string[] { "ID клиента", "Торговая площадка", "Имя клиента", "Блокировка" });
			this.btnAddClient = CreateButton("Добавить...", 204, new System.EventHandler(this.btnAddClient_Click));
			this.btnChangeClient = CreateButton("Изменить...", 236, new System.EventHandler(this.btnChangeClient_Click));
			this.btnRemoveClient = CreateButton("Удалить", 268, new System.EventHandler(this.btnRemoveClient_Click));
			this.btnSettings = CreateButton("Параметры...", 364, new System.EventHandler(this.btnSettings_Click));
			this.btnExit = CreateButton("Выход", 364, new System.EventHandler(this.btnExit_Click));
			this.SuspendLayout();
			// 
			// lblConnections
			// 
			this.lblConnections.Location = new System.Drawing.Point(8, 8);
			this.lblConnections.Size = new System.Drawing.Size(440, 16);
			// 
			// lblClients
			// 
			this.lblClients.Location = new System.Drawing.Point(8, 186);
			this.lblClients.Size = new System.Drawing.Size(440, 16);
			this.lblClients.Text = "Мобильные клиенты";
			// 
			// btnSettings
			// 
			this.btnSettings.Left = 8;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(568, 398);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblConnections, this.lvConnections, this.btnAddConnection, this.btnChangeConnection, this.btnRemoveConnection,
				this.lblClients, this.lvClients, this.btnAddClient, this.btnChangeClient, this.btnRemoveClient,
				this.btnSettings, this.btnExit});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
