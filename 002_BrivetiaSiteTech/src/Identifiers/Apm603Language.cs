/*
 * Languages for an Apm603, each fixed to an explicit integer from 0 to 6.
 */
namespace Brivetia.SiteTech.Identifiers
{
    public enum Apm603Language
    {
        EnglishUs = 0,
        EnglishUk = 1,
        French = 2,
        Italian = 3,
        Spanish = 4,
        German = 5,
        Mandarin = 6
    }
}
