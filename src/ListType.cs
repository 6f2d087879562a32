/*
 * Pigeon list kind; one Filling pigeon overload filters on it.
 */
namespace ZalvoDex {
    public enum ListType {
        None = 0,
        Child,
        Adult
    }
}
