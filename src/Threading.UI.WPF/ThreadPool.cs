using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Threading.UI.WPF
{
    public partial class ThreadPoolWindow : Window
    {
        public ThreadPoolWindow()
        {
            InitializeComponent();
        }

        // Called from the UI:
        void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    // If we're not on the UI thread, we need to use 'Dispatcher' to send a 
                    // delegate that WILL be executed on the UI thread:
                    if (!txtResults.CheckAccess())
                    {
                        // Passing i as state gives each work item its own copy of the value, boxed
                        // as an int, rather than the shared loop variable.
                        ThreadPool.QueueUserWorkItem((stateInfo) =>
                        {
                            var state = (int)stateInfo;
                            // BeginInvoke returns without waiting, so the lines may appear in
                            // whatever order the pool threads post them, not 0 to 9.
                            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => txtResults.Text += string.Format("processing {0}\r\n", state.ToString())));
                        }, i);
                        
                    }
                    else
                        // We're executing on the UI thread, just update the TextBox:
                        txtResults.Text += string.Format("processing {0}\r\n", i.ToString());
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// stateInfo must be a boxed int: a null or other type makes the cast throw.
        /// </summary>
        private void ThreadProc(Object stateInfo)
        {
            // We need to use Dispatcher to send a UI update notification...
            var state = (int)stateInfo;

            // If we're not on the UI thread, then we need to send a delegate to 
            // be invoked on the UI thread:
            if (!txtResults.CheckAccess())
            {
                // using Dispatcher.BeginInvoke directly:
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, 
                    (Action)(() => txtResults.Text += string.Format("processing {0}\r\n", state.ToString())));
            }
            else
            {
                txtResults.Text += string.Format("processing {0}\r\n", state.ToString());
            }
        }
    }
}
