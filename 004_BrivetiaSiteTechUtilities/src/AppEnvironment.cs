using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Brivetia.SiteTech.Utilities {
    /// <summary>
    /// Various utility methods for dealing with application resources
    /// </summary>
    public static class AppEnvironment {
        //=====================================================================
        // Fields

        /// <summary>
        /// The cached product name (if we have already retrieved it)
        /// </summary>
        private static string ProductName_;


        //=====================================================================
        // Properties

        /// <summary>
        /// This read-only property returns the product name defined for the
        /// entry assembly, or null if it has none.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System
            .Diagnostics.DebuggerBrowsableState.Never)]
        public static string ProductName {
            get {
                // A missing entry assembly or product attribute leaves the cache null, so the
                // lookup is repeated on every call until a name is found.
                if(ProductName_ == null) {
                    // Stash it for future use.
                    var entryAsm = Assembly.GetEntryAssembly();
                    if(entryAsm != null) {
                        var pa = entryAsm.GetCustomAttributes(false)
                            .OfType<AssemblyProductAttribute>().FirstOrDefault();

                        if(pa != null) {
                            ProductName_ = pa.Product;
                        }
                    }
                }

                // The cached value is returned without locking; concurrent first calls may each
                // perform the lookup and store the same result.
                return ProductName_;
            }
        }
    }
}
