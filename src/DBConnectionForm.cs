/*
 * Dialog for editing the database connection settings. ChangeDataBaseSettings creates the form,
 * fills it from the settings through ParseDBParam, and shows it modally. On OK it writes the
 * trimmed field values and the chosen type back into the settings. Combo indexes 0 to 3 map to
 * MSSQL2000, Firebird200, Interbase70 and Postgre, and ParseDBParam and SelectedDbType must keep
 * that mapping identical. Picking another type changes which controls are visible and reloads that
 * type's default parameters.
 */
using System;
using System.Windows.Forms;

using QuaneRen.MP2003.Globals;
using QuaneRen.Globals.Forms;
using QuaneRen.MP2003.MobileDataServer.Settings;
using QuaneRen.MP2003.DataProviders.PostgreDataProvider;

namespace QuaneRen.MP2003.MobileDataServer
{
	internal partial class DBConnectionForm : Form
	{
		#region Constructors

		/// <summary>
		/// Private, so instances come only from ChangeDataBaseSettings, which disposes each one it
		/// creates.
		/// </summary>
		private DBConnectionForm()
		{
			InitializeComponent();
		} 

		#endregion

		private void ShowServerLocation( bool show )
		{
			this.edtDBServer.Visible = show;
			this.lblDBServer.Visible = show;
		}
		/// <summary>
		/// The name box starts at x=103, so a width of 153 ends at 256, just left of the "..."
		/// button at 258; without the button it widens to 189 and ends at 292, the right edge of
		/// the other boxes.
		/// </summary>
		private void ShowFilePath( bool show )
		{
			this.btnSelectDBPath.Visible = show;
			if ( show )
			{
				this.edtDBName.Width = 153;
			}
			else
			{
				this.edtDBName.Width = 189;
			}
		}
		/// <summary>
		/// Sets the combo index, control visibility and the four text fields from dbParam; an
		/// unknown DBType throws NotImplementedException before any field is written.
		/// </summary>
		private void ParseDBParam( DBParam dbParam )
		{
			switch ( dbParam.DBType )
			{
				case DBType.MSSQL2000:
					this.cbxDBType.SelectedIndex = 0;
					this.btnCreateDB.Visible = false;
					ShowServerLocation( true );
					ShowFilePath( false );
					break;

				case DBType.Firebird200:
					this.cbxDBType.SelectedIndex = 1;
					this.btnCreateDB.Visible = false;
					ShowServerLocation( true );
					ShowFilePath( true );
					break;

				case DBType.Interbase70:
					this.cbxDBType.SelectedIndex = 2;
					this.btnCreateDB.Visible = false;
					// Interbase70 hides the server field, which is why btnOK_Click skips the
					// server check for index 2.
					ShowServerLocation( false );
					ShowFilePath( false );
					break;

				case DBType.Postgre:
					this.cbxDBType.SelectedIndex = 3;
					this.btnCreateDB.Visible = true;
					ShowServerLocation( true );
					ShowFilePath( false );
					break;

				default:
					throw new NotImplementedException();
			}

			this.edtDBServer.Text	= dbParam.ServerLocation;
			this.edtDBName.Text		= dbParam.DBName;
			this.edtDBLogin.Text	= dbParam.Login;
			this.edtDBPassword.Text = dbParam.Password;
		}

		#region ChangeDataBaseSettings (статический метод)

		/// <summary>
		/// Returns true only when the dialog closes with OK; on cancel the settings object is left
		/// unchanged.
		/// </summary>
		static internal Boolean ChangeDataBaseSettings(IWin32Window owner, DataBaseSettings settings)
		{
			if (owner == null)
				throw new ArgumentNullException("owner");
			if (settings == null)
				throw new ArgumentNullException("settings");

			Boolean modified = false;

			using ( DBConnectionForm dlg = new DBConnectionForm() )
			{
				dlg.ParseDBParam( settings.GetDBParam() );

				modified = ( dlg.ShowDialog(owner) == DialogResult.OK );

				if ( modified )
				{
					settings.ServerName	= dlg.edtDBServer.Text.Trim();
					settings.DBName		= dlg.edtDBName.Text.Trim();
					settings.Login		= dlg.edtDBLogin.Text.Trim();
					settings.Password	= dlg.edtDBPassword.Text.Trim();
					settings.DBType		= dlg.SelectedDbType;
				}
			}

			return modified;
		}

		#endregion

		/// <summary>
		/// Reverse of the mapping in ParseDBParam; index -1 (nothing selected) throws
		/// NotImplementedException.
		/// </summary>
		private DBType SelectedDbType
		{
			get
			{
				switch ( this.cbxDBType.SelectedIndex )
				{
					case 0:		return DBType.MSSQL2000;
					case 1:		return DBType.Firebird200;
					case 2:		return DBType.Interbase70;
					case 3:		return DBType.Postgre;
					default:	throw new NotImplementedException();
				}
			}
		}
		private void cbxDBType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			switch ( SelectedDbType )
			{
				case DBType.MSSQL2000:
					this.btnCreateDB.Visible = false;
					ShowServerLocation( true );
					ShowFilePath( false );
					break;

				case DBType.Firebird200:
					this.btnCreateDB.Visible = false;
					ShowServerLocation( true );
					ShowFilePath( true );
					break;

				case DBType.Interbase70:
					this.btnCreateDB.Visible = false;
					ShowServerLocation( false );
					ShowFilePath( false );
					break;

				case DBType.Postgre:
					this.btnCreateDB.Visible = true;
					ShowServerLocation( true );
					ShowFilePath( false );
					break;

				default:
					throw new NotImplementedException();
			}

			// Loading defaults replaces whatever the user typed for the previous type;
			// ParseDBParam also sets the same visibility again and re-selects the same index.
			ParseDBParam( DataBaseSettings.GetDefualtDBParam( SelectedDbType ) );
		}
		private void btnSelectDBPath_Click(object sender, EventArgs e)
		{
			this.dbFileBrowseDialog.RestoreDirectory = true;
			if ( this.dbFileBrowseDialog.ShowDialog(this) == DialogResult.OK )
			{
				this.edtDBName.Text = this.dbFileBrowseDialog.FileName;
			}
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Server is required for every type except index 2, whose server field is hidden.
			if ( String.IsNullOrEmpty( this.edtDBServer.Text ) && ( this.cbxDBType.SelectedIndex != 2 ) )
			{
				MPMessage.ShowWarning( CultureStrings.DBServerEmpty );
				// None keeps the dialog open: OK is set only once every check has passed.
				this.DialogResult = DialogResult.None;
				return;
			}
			if ( String.IsNullOrEmpty( this.edtDBLogin.Text ) )
			{
				MPMessage.ShowWarning( CultureStrings.DBLoginEmpty );
				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
		private void btnCreateDB_Click(object sender, EventArgs e)
		{
			// Sends the values currently in the fields, not the saved settings; the button is
			// visible only for Postgre.
			PostgrePublicHelper.CreateDb( this.DBParam, SystemType.MobliDataServer );
		}

		/// <summary>
		/// Builds a fresh snapshot of the form on each read, with trimmed text, and throws like
		/// SelectedDbType when no type is selected.
		/// </summary>
		public DBParam DBParam
		{
			get
			{
				DBParam dbParam;

				dbParam.DBType			= SelectedDbType;
				dbParam.ServerLocation	= this.edtDBServer.Text.Trim();
				dbParam.DBName			= this.edtDBName.Text.Trim();
				dbParam.Login			= this.edtDBLogin.Text.Trim();
				dbParam.Password		= this.edtDBPassword.Text.Trim();

				return dbParam;
			}
		}
	}
}
