using System.ComponentModel;
using System.Linq;
using System.Windows;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// A modal "operation in progress" window that blocks the program from the start of a device
    /// request until its completion callback. BeginBlockingOperation is called just after the
    /// request is issued and returns once the matching EndBlockingOperation has run (the callback
    /// runs meanwhile in the dialog's message loop). Calls nest: only the first Begin shows the
    /// window and only the End that balances it closes it; an End with nothing begun does nothing.
    /// </summary>
    public partial class OperationWindow : Window
    {
        static int _depth;
        static OperationWindow _current;
        bool _ending;

        OperationWindow(Device device)
        {
            InitializeComponent();
            if (device != null)
                MessageText.Text = "Operation in progress on " + (string.IsNullOrEmpty(device.Name) ? device.Address : device.Name) + "...";
        }

        public static void BeginBlockingOperation(Device device = null)
        {
            if (_depth++ > 0)
                return;
            var window = new OperationWindow(device);
            Window owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current?.MainWindow;
            if (owner != null && owner.IsVisible)
                window.Owner = owner;
            else
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            _current = window;
            window.ShowDialog();
        }

        public static void EndBlockingOperation()
        {
            if (_depth == 0 || --_depth > 0)
                return;
            OperationWindow window = _current;
            _current = null;
            if (window != null)
            {
                window._ending = true;
                window.Close();
            }
        }

        /// <summary>
        /// The user can't close the window; only EndBlockingOperation does.
        /// </summary>
        void OnClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = !_ending;
        }
    }
}
