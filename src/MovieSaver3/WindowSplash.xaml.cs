/*
 * A window whose content comes entirely from its XAML markup.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;

namespace MovieSaver3
{
    public partial class WindowSplash : Window
    {
        public WindowSplash()
        {
            // Builds the elements declared in XAML; run this before touching them.
            this.InitializeComponent();
        }
    }
}
