using System;

namespace Brivetia.SiteTech.Identifiers
{
	[Flags]
	public enum ParameterAttributes
	{
		None = 0,
		Unsigned = 1 << 0,
		Polled = 1 << 1,
		StatusParameter = 1 << 2,
		Anonymous = 1 << 3, // anyone can change it without a quick key
		ConsumerWriteable = 1 << 4,
		NoUnknownValue = 1 << 5, // do not display "unknown value" as-is
		RuntimeParameter = 1 << 6, // a status parameter (of some kind) that should be tracked for reports
	}
}
