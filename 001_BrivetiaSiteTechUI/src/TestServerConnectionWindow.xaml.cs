/*
 * Runs NetworkEngine.TestServerConnections on a background task as soon as the window is built and
 * shows the outcome in the results box. Two continuations, both scheduled on the UI thread, handle
 * the two endings. On success the progress bar is hidden and a message is built from the returned
 * address and the configured server host name. On failure the innermost exception message is
 * shown. The close button cancels the token source.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
  /// <summary>
  /// Interaction logic for TestServerConnectionWindow.xaml
  /// </summary>
  public sealed partial class TestServerConnectionWindow : Window
  {
    private CancellationTokenSource tokenSource;
    private List<Task> tasks;
    public Exception Error { get; private set; }
    public string Status { get; private set; }

    public TestServerConnectionWindow()
    {
      InitializeComponent();
      tasks = new List<Task>();

      tokenSource = new CancellationTokenSource();

      this.AttemptServerConnection();
    }

    void AttemptServerConnection()
    {
      Task<string> connectToServerCommand = Task.Factory.StartNew(() => NetworkEngine.TestServerConnections(), tokenSource.Token);
      tasks.Add(connectToServerCommand);

      // A canceled task runs neither continuation, and the token only stops the work if it has not
      // started yet, since the lambda never checks it.
      connectToServerCommand.ContinueWith(task =>
      {
        this.ProgressBar.Visibility = Visibility.Collapsed;

        var usedIp = string.Empty;

        if(task.Result.StartsWith("::"))
        {
          usedIp = "127.0.0.1";
        }
        else
        {
          usedIp = task.Result;
        }
        this.ResultsTextBox.Text = string.Format(Properties.Resources.TestCompletedSuccessfully,
          usedIp,
          DebugSettings.Instance.OnCueServerHostName);
      }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());

      connectToServerCommand.ContinueWith(task =>
      {
        this.ProgressBar.Visibility = Visibility.Collapsed;

        // GetBaseException unwraps the task's AggregateException to the exception that actually
        // failed.
        this.ResultsTextBox.Text = task.Exception.GetBaseException().Message;
      }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());

    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
	    this.tokenSource.Cancel();
    }
  }
}
