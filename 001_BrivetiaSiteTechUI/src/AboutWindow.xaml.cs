using System;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Reflection;
using System.Linq;


namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Interaction logic for AboutWindow.xaml
	/// </summary>
	public partial class AboutWindow : Window
	{
		#region Constructor

        /// <summary>
        /// <see cref="AboutWindow"/> constructor
        /// </summary>
        public AboutWindow()
		{
			// InitializeComponent must run first so that Title holds the XAML value that
			// SubstituteAppName rewrites.
			this.InitializeComponent();

			// Localize the title bar.
			this.Title = App.SubstituteAppName(this.Title);

            // Set the Icon
            this.Icon = App.GetAppIcon();

            //
            // Populate About Screen text
            // 
            this.Loaded += AboutWindow_Loaded;
		}

        void AboutWindow_Loaded(object sender, RoutedEventArgs e)
        {
            SetAboutText();

            // The cast needs Icon to be a BitmapFrame, and First throws InvalidOperationException
            // unless the icon holds a 48-pixel, 32-bit frame.
            this.AboutImage.Source = ((BitmapFrame)Icon).Decoder.Frames.First(f => f.PixelHeight == 48 && f.Format.BitsPerPixel == 32);
        }

        /// <summary>
        /// Event handler which runs when the <see cref="AboutWindow"/> is closed
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event handler which runs when the debug settings menu item is clicked
        /// </summary>
        private void DebugSettingsMenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The about box closes before the modal settings dialog opens, so the dialog is owned
            // by the main window and not by this closed one.
            this.Close();
            var settingsWindow = new DebugSettingsWindow
                                    {
                                        Owner = App.MainWindow,
                                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                                    };
            settingsWindow.ShowDialog();
        }

        /// <summary>
        /// Set the text shown on the <see cref="AboutWindow"/>
        /// </summary>
        private void SetAboutText()
        {
            Assembly thisAssembly = Assembly.GetExecutingAssembly();

            // Get the Title property. 
            object[] attributes = thisAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

			var appTitleAttribute = (AssemblyTitleAttribute)attributes[0];
			string title = appTitleAttribute.Title;

            var appFileVersion = thisAssembly.GetName().Version;
            string version = appFileVersion.ToString(appFileVersion.Revision == 0 ? 3 : 4);
            // Get the Copyright property.
            attributes = thisAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            string copyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            // In this mode the text has no licence part, and the product name is a fixed string
            // rather than the title attribute.
            if (App.IsOnCue)
            {
                this.AboutText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    "{0}\r\nVersion {1}\r\n\r\nCopyright {2}",
                    "Brivetia OnCue™", version, copyright);
                return;
            }
            string expirationMessage = string.Empty;
            DateTime expirationDate = License.ExpirationDate;
            int remainingDays = License.RemainingDays;
            LicenseLevel licenseLevel = License.LicenseStatus;
			switch (licenseLevel)
			{
				case LicenseLevel.Valid: //valid...same as notify
				case LicenseLevel.Notify:
					expirationMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, 
						Brivetia.SiteTech.UI.Properties.Resources.ExpirationFuture,
						remainingDays,
						expirationDate.ToLongDateString());
                    // Notify uses the same future-expiry wording as Valid, with the contact
                    // details added on a new line.
                    if (licenseLevel == LicenseLevel.Notify)
                    	expirationMessage += string.Format(System.Globalization.CultureInfo.CurrentCulture, "\r\n" + 
                    	    Brivetia.SiteTech.UI.Properties.Resources.ExpirationContactInfo);
					break;
				case LicenseLevel.Expired: // License has expired
					// Math.Abs makes the day count positive, so a count of -5 shows as 5 days.
					expirationMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Brivetia.SiteTech.UI.Properties.Resources.ExpirationPast 
						+ "\r\n" + Brivetia.SiteTech.UI.Properties.Resources.ExpirationContactInfo,
						Math.Abs(remainingDays),
						expirationDate.ToLongDateString());
					// The grace-period note is appended directly after the contact line, with no
					// separator.
					if (License.GetGracePeriodStatus() == GracePeriodStatus.InUse)
					{
						expirationMessage += string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}",
							Brivetia.SiteTech.UI.Properties.Resources.ExpirationGraceInUse);
					}
					break;
				case LicenseLevel.Locked: // License is expired, and grace period expired, too
					expirationMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture,
						Brivetia.SiteTech.UI.Properties.Resources.ExpirationLocked);
					break;
			}
            this.AboutText.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                "{0}\r\nVersion {1}\r\n\r\n{2}\r\n\r\nCopyright {3}",
                title + "™", version, expirationMessage,
                copyright);
		}
		#endregion

    }
}
