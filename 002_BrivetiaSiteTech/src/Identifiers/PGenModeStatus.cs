namespace Brivetia.SiteTech.Identifiers
{
	// For UI reporting. This tells what mode this device is configured for,
	// regardless of what is actually working (for which PGenState is used).
	public enum PGenModeStatus
	{
		Undecided2 = 0,
		Scheduler2,
		Node2
	};
}
