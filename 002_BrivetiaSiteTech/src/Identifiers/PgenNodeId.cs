using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Pgen Node Identifier. The offline value is exclusive to PGEN.
    /// </summary>
	public enum PgenNodeId
	{
        /// <summary>
        /// Offline (0) is used only by PGEN; nodes 1 to 8 map directly to their numbers and Mib
        /// follows at 9.
        /// </summary>
        Offline = 0, 
        GeneratorNode1 = 1, 
        GeneratorNode2 = 2, 
        GeneratorNode3 = 3, 
        GeneratorNode4 = 4, 
        GeneratorNode5 = 5, 
        GeneratorNode6 = 6, 
        GeneratorNode7 = 7, 
        GeneratorNode8 = 8, 
        Mib = 9
	}
}
