/*
 * Declares enum Off with one member, On, equal to 1.
 */
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
public enum Off {
	On = 0x1,
}
}
