/*
 * Opens one password-change window for the logged-in staff member and sends the change to the
 * server. ShowInstance builds the window when none exists or the last one is no longer loaded,
 * then shows and activates it. The constructor fills every caption from the current ShellLanguage
 * and puts a busy cover over rootGrid. Saving first checks that the two new-password boxes match.
 * It then hashes the old and new passwords with IOHelper.GetMD5HashFromString and calls the
 * StaffPersonalSettings API while the cover is shown. The window closes only when the call
 * succeeds.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using System.Windows;

namespace Melverix.Linkup.Client.Modules.StaffPersonalSettings
{
    /// <summary>
    /// Changes the password of the staff member logged in. Both passwords go as the MD5 text the
    /// login sends.
    /// </summary>
    public partial class UpdatePasswordView : WindowBase
    {
        /// <summary>
        /// The one window that ShowInstance reuses. It is replaced when it is no longer loaded.
        /// </summary>
        private static UpdatePasswordView m_Instance;

        private BusyCoverAdapter _coverAdapter;

        private UpdatePasswordView()
        {
            InitializeComponent();

            this.Title = ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_Title;
            this.lblOldPassword.Text = ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_OldPassword;
            this.lblNewPassword.Text = ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_NewPassword;
            this.lblNewPassword2.Text = ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_NewPassword2;
            this.btnSave.Content = ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_Save;
            this.btnClose.Content = ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_Close;

            this._coverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        private void WindowBase_Loaded(object sender, RoutedEventArgs e)
        {
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Only the two new boxes are compared here. Two empty new boxes match and pass this
            // check.
            if (this.txtNewPassword.Password != this.txtNewPassword2.Password)
            {
                MessageBox.Show(ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_NewPasswordInconsistent, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            this._coverAdapter.ShowLoading();
            var args = new UpdatePasswordArgs
            {
                StaffId = ServiceUnity.LocalContextService.Staff.Id,
                OldPassword = IOHelper.GetMD5HashFromString(this.txtOldPassword.Password),
                NewPassword = IOHelper.GetMD5HashFromString(this.txtNewPassword.Password)
            };
            // The call returns its result directly, so the click handler blocks the UI thread
            // until the server answers. The cover is then turned off through IsBusy.
            var result = ApiUnity.Instance.StaffPersonalSettings.UpdatePassword(args);
            this._coverAdapter.IsBusy = false;

            // On failure the window stays open with the entered passwords, so the user can correct
            // them and save again. The server's message is shown as it came.
            if (!result.Successful)
            {
                MessageBox.Show(result.Message, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            MessageBox.Show(ShellLanguage.Current.StaffPersonalSettings_UpdatePasswordView_PasswordChanged, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public static void ShowInstance()
        {
            // A WPF window that has been closed can't be shown again, so a new one is built in
            // that case. Otherwise the open window is only brought to the front.
            if (m_Instance == null || !m_Instance.IsLoaded)
            {
                m_Instance = new UpdatePasswordView();
            }
            m_Instance.Show();
            m_Instance.Activate();
        }
    }
}
