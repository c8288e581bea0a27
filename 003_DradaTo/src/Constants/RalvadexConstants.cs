/*
 * Host and device signature values, compared against the eight-byte Signature at the start of each
 * stream header.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using DradaTo.Constants;
using System;

namespace DradaTo.Constants
{
    public static class RalvadexConstants
    {
        public const Int64 RalvadexHostSignature = 2873916888563321811L;
        public const Int64 RalvadexDeviceSignature = 4251193782997555410L;
    }
}
