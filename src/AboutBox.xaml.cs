/*
 * Shows an about window with the running assembly's version, and closes it when ok_Click runs.
 */
using System.Reflection;
using System.Windows;

namespace GallaDor
{
    /// <summary>
    /// Interaction logic for AboutBox.xaml
    /// </summary>
    public partial class AboutBox : Window
    {
        public AboutBox()
        {
            InitializeComponent();

            product_version.Content = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
