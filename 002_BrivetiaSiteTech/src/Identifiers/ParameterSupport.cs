using System;
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Declares which product(s) support this parameter.
    /// </summary>
    [Flags]
	public enum ParameterSupport
	{
		/// <summary>
		/// Bit values so several products can be ORed together; 0 means no product supports the
		/// parameter.
		/// </summary>
		None = 0,
		Dec3000 = 1,
		Dec3000DisplayWritable = 2,
		Rdc = 4,
		Adc2 = 8,
		Adc2D = 16,
		Adc2DisplayWritable = 32,
        Rdc2 = 64,
        Rdc2DisplayWritable = 128,
        Dec3500 = 256,
        Apm402 = 512,
        Apm402DisplayWritable = 1024
	}
}
