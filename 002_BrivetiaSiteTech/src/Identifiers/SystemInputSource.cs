using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// This is an enumeration of all possible input sources on a system.
    /// </summary>
	public enum SystemInputSource
	{
        /// <summary>
        /// None
        /// </summary>
        None,
         
        /// <summary>
        /// Local (EIM ATS in local mode).
        /// </summary>
        Local,
         
        /// <summary>
        /// Genset (e.g. start/stop requests from serial port on Remote).
        /// </summary>
        Genset,
         
        /// <summary>
        /// ATS 1 (e.g. dealer ATS).
        /// </summary>
        Ats1,
         
        /// <summary>
        /// ATS 2 (e.g. dealer ATS).
        /// </summary>
        Ats2,
         
        /// <summary>
        /// ATS 3 (e.g. dealer ATS).
        /// </summary>
        Ats3,
         
        /// <summary>
        /// ATS 4 (e.g. dealer ATS).
        /// </summary>
	    Ats4
	}
}
