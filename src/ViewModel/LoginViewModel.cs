using GalaSoft.MvvmLight;
using System.Windows.Controls;

namespace Vallevik.ViewModel
{
    public class LoginViewModel : ViewModelBase
    {
        public PasswordBox PasswordBox { get; set; }
    }
}
