using System;
using System.Windows.Forms;

using QuaneRen.Globals.Forms;

namespace QuaneRen.MP2003.MobileDataServer
{
	/// <summary>
	/// Форма изменения пароля запуска интерфейса для синхронизации.
	/// </summary>
	internal partial class LockPasswordForm : Form
	{
		#region Constructors

		private LockPasswordForm()
		{
			InitializeComponent();
		}

		#endregion

		#region ChangeLockPassword (статический метод)

		/// <summary>
		/// Запускает форму изменения пароля запуска интерфейса для синхронизации.
		/// </summary>
		/// <param name="owner">
		/// Объект, реализующий <see cref="IWin32Window"/> 
		/// и представляющий владельца окна.
		/// </param>
		/// <param name="lockPassword">
		/// Параметр, получающий значение пароля в случае успешного завершения работы формы.
		/// </param>
		/// <returns>
		/// <c>True</c> в случае успешного завершения работы формы.
		/// </returns>
		static internal Boolean ChangeLockPassword(IWin32Window owner, out String lockPassword)
		{
			if (owner == null)
			    throw new ArgumentNullException("owner");

			using (LockPasswordForm dlg = new LockPasswordForm())
			{
				// The password is returned as typed, without trimming. Both boxes hold at most 15
				// characters.
				Boolean result = (dlg.ShowDialog(owner) == DialogResult.OK);
				if (result)
					lockPassword = dlg.edtNewPassword.Text;
				else
					lockPassword = String.Empty;

				return result;
			}
		}

		#endregion
		#region Выполнение работы формы

		//Проверка пароля и его подтверждения
		private void btnOK_Click(object sender, EventArgs e)
		{
			// This is an exact, case-sensitive comparison, and two empty boxes count as a match.
			// Setting None keeps the dialog open.
			if (this.edtNewPassword.Text != this.edtConfirmationPassword.Text) 
			{
				MPMessage.ShowError( CultureStrings.PasswordMismatch );
				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		#endregion

	}
}
