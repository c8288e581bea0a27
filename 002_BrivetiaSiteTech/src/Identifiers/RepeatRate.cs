using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Weekly and monthly exercise schedules.
    /// </summary>
	public enum RepeatRate
	{
        /// <summary>
        /// A repeat rate of "Every 1 Week" or "Every 1 Month"
        /// </summary>
        Every1Unit = 1, 
        
        /// <summary>
        /// A repeat rate of "Every 2 Weeks" or "Every 2 Months"
        /// </summary>
        Every2Units, 

        /// <summary>
        /// A repeat rate of "Every 3 Weeks" or "Every 3 Months"
        /// </summary>
        Every3Units, 

        /// <summary>
        /// A repeat rate of "Every 4 Weeks" or "Every 4 Months"
        /// </summary>
        Every4Units, 
        
        /// <summary>
        /// A repeat rate of "Every 5 Weeks" or "Every 5 Months"
        /// </summary>
        Every5Units, 
        
        /// <summary>
        /// A repeat rate of "Every 6 Weeks" or "Every 6 Months"
        /// </summary>
        Every6Units,

        /// <summary>
        /// A repeat rate of "Every 7 Weeks" or "Every 7 Months"
        /// (For weekly exercise only; this is not a valid value for monthly exercise).
        /// </summary>
        Every7Units,

        /// <summary>
        /// A repeat rate of "Every 8 Weeks"
        /// (For weekly exercise only; this is not a valid value for monthly exercise).
        /// </summary>
        Every8Units,

        /// <summary>
        /// A repeat rate of "Every 9 Weeks"
        /// (For weekly exercise only; this is not a valid value for monthly exercise).
        /// </summary>
        Every9Units,

        /// <summary>
        /// A repeat rate of "Every 10 Weeks"
        /// (For weekly exercise only; this is not a valid value for monthly exercise).
        /// </summary>
        Every10Units,

        /// <summary>
        /// A repeat rate of "Every 11 Weeks"
        /// (For weekly exercise only; this is not a valid value for monthly exercise).
        /// </summary>
        Every11Units,

        /// <summary>
        /// A repeat rate of "Every 12 Weeks"
        /// (For weekly exercise only; this is not a valid value for monthly exercise).
        /// </summary>
        Every12Units,
	}
}
