/*
 * The login command reads the bound PasswordBox, calls UserService on a worker thread and
 * broadcasts a message on success; the other command asks for the forgotten-password window.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Threading.Tasks;
using System.Windows.Controls;
using Vallevik.Services;

namespace Vallevik.ViewModel
{
    public class LoginViewModel : ViewModelBase
    {
        public PasswordBox PasswordBox { get; set; }

        public RelayCommand LoginCommand => new RelayCommand(() =>
        {
            // The password is read here on the calling thread because WPF controls throw when
            // touched from the worker thread, and PasswordBox must already be set.
            var password = PasswordBox.Password;
            // Failed logins and exceptions send no message.
            Task.Factory.StartNew(() =>
            {
                if (UserService.Login(GlobalContext.Current.BasicParam, password).Success)
                    Messenger.Default.Send("login-success", "login-success");
            });
        });

        public RelayCommand ForgetPwdCommand => new RelayCommand(() => Messenger.Default.Send("", "openForgetPwdPage"));
    }
}
