/*
 * Runs a counting loop on a BackgroundWorker thread and appends one "processing n" line per pass
 * to a TextBox, sending each append to the UI thread through the Dispatcher. The button starts the
 * worker with a count of 100.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;

namespace Threading.UI.WPF
{
    public partial class BackGroundWorkerWindow : Window
    {
        BackgroundWorker worker = new BackgroundWorker();
        
        public BackGroundWorkerWindow()
        {
            InitializeComponent();

            worker.DoWork += (s, e) =>
            {
                try
                {
                    for (int i = 0; i < (int)e.Argument; i++)
                    {
                        if (!txtResults.CheckAccess())
                        {
                            // Invoke with Send priority blocks the worker until the UI thread has
                            // appended the line, so lines arrive in order and i still holds the
                            // current count when read.
                            this.Dispatcher.Invoke(DispatcherPriority.Send, (Action)(() => txtResults.Text += 
                                                                                          string.Format("processing {0}\r\n", i.ToString())));
                        }
                        else
                        {
                            // We're executing on the UI thread, just update the TextBox:
                            txtResults.Text += string.Format("processing {0}\r\n", i.ToString());
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            };
        }

        // Called from the UI:
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            // RunWorkerAsync throws if the worker is already running, so clicks made during a run
            // are ignored.
            if (!worker.IsBusy)
                worker.RunWorkerAsync(100);
        }
    }
}
