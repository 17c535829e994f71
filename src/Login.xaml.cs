/*
 * Login window bound to the shared login view model. It listens on the default messenger for
 * "login-success", which opens the main window and closes this one, and for "openForgetPwdPage",
 * which opens a modal dialog. When loaded, it gives the view model the password box and pre-fills
 * any saved password. It then fetches service info in the background to set the welcome and slogan
 * text.
 */
using log4net;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Vallevik.Helper;
using Vallevik.Services;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;

namespace Vallevik.View
{
    /// <summary>
    /// login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : BaseWindow
    {
        private bool closed = false;

        public Login()
        {
            LogManager.GetLogger(GetType()).Info("show login");
            InitializeComponent();
            DataContext = GlobalContext.Current.VM.Login;

            Messenger.Default.Register<string>(this, "login-success",
                (s) =>
                {
                    // The switch is queued on this window's dispatcher instead of running inside
                    // the messenger callback; the main window is shown before this one closes.
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        new MainWindow().Show();
                        this.Close();
                    }));                    
                });

            Messenger.Default.Register<string>(this, "openForgetPwdPage",
                (p) =>
                {                    
                    Window window = new ForgetPwdPage();
                    window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // Owner ties the dialog to the login window, and ShowDialog blocks this
                    // handler until the dialog closes.
                    window.Owner = this;
                    window.ShowDialog();
                });

            // Unregistering on Unloaded stops both messenger handlers from firing for this window
            // once it is gone.
            this.Unloaded += Login_Unloaded;
        }

        private void Login_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister(this);
        }

        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {            
            this.Close();
        }

        private void btn_register_Click(object sender, RoutedEventArgs e)
        {
            new UserAgreementDialog().ShowDialog();
        }

        private void Btn_nologin_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LogManager.GetLogger(GetType()).Info("login loaded");
            // The view model gets the PasswordBox control itself, which this method also fills
            // directly below.
            GlobalContext.Current.VM.Login.PasswordBox = login_password;
            if (!string.IsNullOrEmpty(GlobalContext.Current.SystemConfig.Password))
            {
                // The saved password is stored encrypted in config and is decrypted only to fill
                // the box; a null or empty value leaves the box untouched.
                login_password.Password = StringHelper.Decrypt(GlobalContext.Current.SystemConfig.Password);
            }

            // The service call runs on a worker thread, so label updates are marshalled back
            // through the application dispatcher. If the response is unsuccessful, the labels keep
            // their current text.
            Task.Factory.StartNew(() =>
            {
                var response = SystemConfigService.GetServiceInfo(GlobalContext.Current.BasicParam);
                if (response.Success)
                {
                    GlobalContext.Current.ServiceInfo = response.Result;
                    Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        lblWelcome.Text = GlobalContext.Current.ServiceInfo.Welcome;
                        lblSlogan.Text = GlobalContext.Current.ServiceInfo.Slogan;
                    }));
                }
            });
        }

        private void BaseWindow_Closing(object sender, CancelEventArgs e)
        {
            closed = true;
        }

    }
}
