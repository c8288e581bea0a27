/*
 * Lists SCR system states in implicit order, so each member's value is its position, starting at
 * Sleep 0 and ending at NA 15.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// SCR Inducement System Command
    /// </summary>
	public enum ScrSytemStates
	{        
        Sleep,                                                      
        WakeUp,                                             
        NormalDosing,     
        SystemError,                                       
        Purging,                                             
        HeatProtectMode,                             
        ColdProtectMode,                              
        ShuttingOff,                                        
        Diagnosis,                                            
        TestModeWithDosing,                          
        TestModeNoDosing,                             
        OkToPowerDown,                                
        Priming,              
        /// <summary>
        /// Reserved, Error and NA take 13, 14 and 15; inserting a member above them shifts these
        /// codes.
        /// </summary>
        Reserved, 
        Error, 
        NA	
	}
}
