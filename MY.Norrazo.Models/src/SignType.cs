/*
 * Lists the signing forms a SignInfo request can ask for.
 */
namespace MY.Norrazo.Models
{
    public enum SignType
    {
        BES,
        EST,
        LongESX,
        P1,
        P2,
        P3,
        P4,
        ExternalContent,
        ParallelMulti,
        SerialMulti
    }
}
