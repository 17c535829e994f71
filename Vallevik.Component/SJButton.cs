/*
 * Plain WPF Button subclass that adds no behavior of its own.
 */
using System.Windows.Controls;

namespace Vallevik.Component
{
    public class SJButton : Button
    {
    }
}
