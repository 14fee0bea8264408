/*
 * Declares DialogKopiZapasowejImage, a four-member enum numbered 0 to 3.
 */
namespace DialogKopiZapasowej
{
    public enum DialogKopiZapasowejImage
    {
        Uwaga,
        Info,
        Pytanie,
        Save
    }
}
