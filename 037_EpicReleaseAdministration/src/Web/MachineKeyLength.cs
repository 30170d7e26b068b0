/*
 * Key sizes where each member's numeric value equals its bit count, so casting Bits256 gives 256.
 */
namespace Epic.Release.Administration.Web
{
    public enum MachineKeyLength
    {
        Bits64 = 64,
        Bits128 = 128,
        Bits160 = 160,
        Bits192 = 192,
        Bits256 = 256,
        Bits384 = 384,
        Bits512 = 512
    }
}
