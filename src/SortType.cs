/*
 * Sort direction: Descending is -1, Ascending 1 and None 0.
 */
namespace ZalvoDex {
    public enum SortType {
        Descending = -1,
        Ascending = 1,
        None = 0
    }
}
