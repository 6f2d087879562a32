/*
 * Horizontal text alignment; Left is 0, the enum's default value.
 */
namespace ZalvoDex {
    public enum TextJustifyX {
        Left = 0,
        Right,
        Center
    }
}
