/*
 * Takes a new device password typed twice and enables OK only while both boxes are non-empty. On
 * OK it sends a hash of the password to the device asynchronously and shows a blocking operation
 * window meanwhile. The completion callback ends that block, then either reports the error and
 * keeps the window open, or saves automatic reconnections and closes. A Caps Lock warning tooltip
 * appears beside whichever box receives keystrokes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
  /// <summary>
  /// Interaction logic for PasswordChangeWindow.xaml
  /// </summary>
  public partial class PasswordChangeWindow : Window
  {
    private readonly Device _device;

    public PasswordChangeWindow(Device device)
    {
      _device = device;
      InitializeComponent();
      Title += " - " + device.Name;
      // Called once with null arguments, which the handler ignores, so OK starts disabled while
      // both boxes are still empty.
      OnPasswordChanged(null, null);
    }

    private void OnPasswordChanged(object sender, RoutedEventArgs e)
    {
      // Wired through the Grid's routed PasswordChanged event, so typing in either box
      // re-evaluates this.
      OKButton.IsEnabled = NewPasswordBox.Password.Length > 0 && ConfirmPasswordBox.Password.Length > 0;
    }

    private void PasswordChangeOkButton_Click(object sender, RoutedEventArgs e)
    {
      if (NewPasswordBox.Password != ConfirmPasswordBox.Password)
      {
        MessageBox.Show(Properties.Resources.PasswordMismatched, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
        // Clearing both boxes raises PasswordChanged, so OK stays disabled until both are filled
        // again.
        NewPasswordBox.Password = ConfirmPasswordBox.Password = string.Empty;
        NewPasswordBox.Focus();
        return;
      }

      _device.SetPasswordAsync(Device.CreatePasswordHash(NewPasswordBox.Password), OnSetPasswordCompleted, null);

      OperationWindow.BeginBlockingOperation(_device);
    }

    private void OnSetPasswordCompleted(ICancelableAsyncResult asyncResult)
    {
      // The block is ended before the result is checked, so it closes on both failure and success.
      OperationWindow.EndBlockingOperation();
      if (asyncResult.Error != null)
      {
        MessageBox.Show(Properties.Resources.PasswordNotChanged + "\n\n" + asyncResult.Error.Message, Title,
          MessageBoxButton.OK, MessageBoxImage.Hand);
      }
      else
      {
        App.MainWindow.SaveAutomaticReconnections();
        Close();
      }
    }

    private void PasswordBox_KeyDown(object sender, KeyEventArgs e)
    {
      var passwordBox = sender as PasswordBox;
      var toolTip = ToolTipService.GetToolTip(passwordBox) as ToolTip;

      // The equality test is true only when Caps Lock is toggled and the key is not held down at
      // that moment.
      if (Keyboard.GetKeyStates(Key.CapsLock) == KeyStates.Toggled)
      {
        // The tooltip is created once per box on first need and reused afterwards by opening and
        // closing it.
        if (toolTip == null)
        {
          var textBlock = new TextBlock();
          textBlock.Foreground = Brushes.Red;
          textBlock.HorizontalAlignment = HorizontalAlignment.Center;
          textBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
          textBlock.Text = "Caps Lock is ON!";
          toolTip = new ToolTip();
          toolTip.Content = textBlock;
          toolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
          toolTip.PlacementTarget = passwordBox;
          ToolTipService.SetToolTip(passwordBox, toolTip);
          ToolTipService.SetIsEnabled(passwordBox, true);
          toolTip.IsOpen = true;
        }
        else
        {
          toolTip.IsOpen = true;
          ToolTipService.SetIsEnabled(passwordBox, true);
        }
      }
      else if (toolTip != null)
      {
        toolTip.IsOpen = false;
        ToolTipService.SetIsEnabled(passwordBox, false);
      }
    }
  }
}
