/*
 * Result of Pigeon.GetSex, which maps "10" to Male and "01" to Female.
 */
namespace ZalvoDex {
    public enum Sex {
        Male = 0,
        Female,
        Unknown
    }
}
