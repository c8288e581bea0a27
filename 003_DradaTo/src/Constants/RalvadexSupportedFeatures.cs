/*
 * A Flags enum, so values combine by bitwise OR; Subscribe2 occupies bit zero.
 */
using System;

namespace DradaTo.Constants
{
    [Flags]
    public enum RalvadexSupportedFeatures
    {
        None = 0,
        Subscribe2 = 1
    }
}
