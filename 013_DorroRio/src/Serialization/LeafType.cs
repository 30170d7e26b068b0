/*
 * Byte-sized codes for the kinds of primitive leaf values, from Bool to String.
 */
namespace DorroRio.Serialization
{
    internal enum LeafType : byte
    {
        /// <summary>
        /// Zero means no leaf kind and is the value of an unset LeafType.
        /// </summary>
        None = 0,
        Bool = 1,
        Byte = 2,
        SignedByte = 3,
        Char = 4,
        DateTime = 5,
        Decimal = 6,
        Double = 7,
        Float = 8,
        Int = 9,
        UnsignedInt = 10,
        Long = 11,
        UnsignedLong = 12,
        Short = 13,
        UnsignedShort = 14,
        String = 15
    }
}
