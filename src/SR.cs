namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;

	/// <summary>
	/// GetString method. Helper class for retrieving values from the embedded resource file.
	/// 
	/// Error Handling:
	/// If asked to return a localized string of a language that does nor exist
	/// in the resources file English (en-US) is assumed by default. If the
	/// string is not found in the en-US resource file the argument sent in is returned.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "System.Web.UI.WebControls.WebControl in Reflection")]
    internal sealed class SR
    {
        /// <summary>
        /// Created lazily by GetLoader and then shared by every caller for the life of the
        /// AppDomain.
        /// </summary>
        private static SR loader = null;
        private System.Resources.ResourceManager resources = null;

        // Creates the resource manager for the embedded string resources
        private SR()
        {
			// Base name of the embedded resources; it must match the compiled resource name or
			// every lookup comes back null and falls back to the key.
			const string baseName   = "Infragistics.WebUI.UltraWebNavigator.Strings";
            resources = new System.Resources.ResourceManager
                (baseName, GetType().Assembly);
        }

        // Wait until the first call to the resources 
        // before instantiating the SR object.
        private static SR GetLoader()
        {
            // Unlocked first check keeps the common path free of the monitor once the loader
            // exists.
            if (loader == null)
            {
                // Create a lock object to lock between other functions calls
                Type srLock = typeof(SR);
                System.Threading.Monitor.Enter(srLock);
                try
                {
                    // Checked again under the lock so two threads racing past the first check
                    // still build only one SR.
                    if (loader == null)
                        loader = new SR();	// constructor loads resources
                }
                finally
                {
                    // Unlock no matter what
                    System.Threading.Monitor.Exit(srLock);
                }
            }
            return loader;
        }

        // Class has publically exported static methods to get 
        // the strings from it. The string is retrieved in the
        // default culture for the thread.

        public static string GetString(string name)
        {
            // A null culture makes ResourceManager use the current thread's UI culture.
            return (GetString(null, name, null));
        }

        /// <summary>
        /// Method with multiple string arguments
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="args">args</param>
        /// <returns>localized string</returns>
        public static string GetString(string name, params object[] args)
        {
            return (GetString(null, name, args));
        }

        // Or, the string can be retrieved in a specific culture.
        public static string GetString(System.Globalization.CultureInfo culture, string name)
        {
            return (GetString(culture, name, null));
        }

        public static string GetString(
                System.Globalization.CultureInfo culture, string name, params object[] args)
        {
            SR sys = GetLoader();
            if (sys == null)
                return null;

            // ResourceManager falls back through parent cultures to the neutral resources before
            // returning null.
            string resource = sys.resources.GetString(name, culture);
            // Formatting happens only when arguments are passed, so a resource holding literal
            // braces is returned unchanged by the argument-free overloads.
            if ((resource != null) && (args != null) && (args.Length > 0))
            {
                resource = string.Format(resource, args);
            }

            // A missing key returns the key itself, unformatted, so callers never get null from
            // this path.
            if (resource == null)
            {
                resource = name;
            }

            return resource;
        }
    }
}
