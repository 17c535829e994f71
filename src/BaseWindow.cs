/*
 * Window hierarchy in which three windows derive from an empty BaseWindow, and each one only sets
 * its title in its constructor.
 */
using System.Windows;

namespace Vallevik.View
{
    public class BaseWindow : Window
    {
    }

    public class MainWindow : BaseWindow
    {
        public MainWindow() => Title = "Program";
    }

    public class ForgetPwdPage : BaseWindow
    {
        public ForgetPwdPage() => Title = "Forgotten password";
    }

    public class UserAgreementDialog : BaseWindow
    {
        public UserAgreementDialog() => Title = "User agreement";
    }
}
