using System.Windows;

namespace Lansalin
{
    /// <summary>
    /// The start: opens lrecording.xaml, whose ContentRendered handler opens the mode chooser.
    /// </summary>
    public partial class App : Application
    {
    }
}
