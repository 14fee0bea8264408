/*
 * Declares OknoPunktyPomiaroweZakladka, a four-member enum numbered 0 to 3.
 */
namespace OknoPunktyPomiarowev3
{
    public enum OknoPunktyPomiaroweZakladka
    {
        Default,
        Typ,
        Grupa,
        Faza
    }
}
