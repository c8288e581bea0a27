/*
 * Holds process-wide network state: the dispatcher captured by Initialize, a settable flag, and a
 * resource manager for enum text. GetResourceString turns an enum value into a key and looks it
 * up. TestServerConnections runs two server tests in parallel, joins any failures into one
 * CommunicationException, and otherwise returns the address reported by the second test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Brivetia.SiteTech.Network.Properties;
using Annotations = JetBrains.Annotations;

namespace Brivetia.SiteTech.Network
{
    public static class NetworkEngine
    {
        public static void Initialize()
            {
            // The calling thread's dispatcher is taken (or created); Dispatcher stays null until
            // this runs.
            Dispatcher = Dispatcher.CurrentDispatcher;
            }

        public static bool IsOnCue { get; set; }

        public static string GetResourceString(Enum value)
            {
            // The key is the enum type name plus its numeric value, so value 2 of an enum named
            // Color gives "Color_2".
            var key = string.Format( CultureInfo.InvariantCulture, "{0}_{1:D}", value.GetType().Name, value );
            try
                {
                return _resourceManager.GetString( key );
                }
            catch (MissingManifestResourceException)
                {
                // Only a missing resource set falls back to the number; a key that is absent makes
                // GetString return null instead.
                return value.ToString( "D" );
                }
            }

        public static Dispatcher Dispatcher { get; private set; }

        // Returns the client's presumed IP address on success,
        // or throws CommunicationException on failure.
        public static string TestServerConnections()
            {
            var clientIpAddress = string.Empty;

            var ralvadexTestTask = Task.Factory.StartNew( RalvadexDevice.TestServerConnection );
            var httpTestTask = Task<string>.Factory.StartNew( HostedDevice.TestServerConnection );

            var exceptionMessages = new List<string>();
            try
                {
                // Each Wait has its own try, so a failure here still lets the second test be
                // checked and both errors be reported together.
                ralvadexTestTask.Wait();
                }
            catch (AggregateException exception)
                {
                exceptionMessages.Add( Resources.DeviceToOnCueServerTestError + "\n\n" + exception.GetBaseException().Message );
                }
            try
                {
                httpTestTask.Wait();
                // A null result becomes a placeholder address rather than a failure.
                if (httpTestTask.Result == null)
                    clientIpAddress = "? ? ? ?";
                else if (httpTestTask.Result.StartsWith( "::" ))
                    clientIpAddress = "127.0.0.1"; // when KIS is on the same machine as OnCue Server, we get the IPv6 loopback address.
                else
                    clientIpAddress = httpTestTask.Result;
                }
            catch (AggregateException exception)
                {
                exceptionMessages.Add( Resources.AppToOnCueServerTestError + "\n\n" + exception.GetBaseException().Message );
                }

            if (exceptionMessages.Count > 0)
                {
                throw new CommunicationException( string.Join( "\n\n\n", exceptionMessages ) );
                }

            return clientIpAddress;
            }

        /// <summary>
        /// Resources named Identifiers are looked up in this class's namespace and assembly.
        /// </summary>
        [Annotations.NotNull] private static readonly ResourceManager _resourceManager = new ResourceManager( typeof( NetworkEngine ).Namespace + ".Identifiers", typeof( NetworkEngine ).Assembly );
        }
}
