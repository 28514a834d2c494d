/*
 * Opens each threading demo as a modal dialog owned by and centred on the launcher, which stays
 * blocked until the dialog closes.
 */
using System.Windows;
using System.Windows.Threading;

namespace Threading.UI.WPF
{
    public partial class Launcher : Window
    {
        public Launcher()
        {
            InitializeComponent();
        }

        private void BgWorker_Click(object sender, RoutedEventArgs e)
        {
            new BackGroundWorkerWindow()
            {
              // CenterOwner needs Owner to be set to place the dialog over the launcher.
              Owner = this,   
              WindowStartupLocation = WindowStartupLocation.CenterOwner
            }.ShowDialog();
        }

        private void BgThreadPool_Click(object sender, RoutedEventArgs e)
        {
            new ThreadPoolWindow()
            {
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            }.ShowDialog();
        }
    }
}
