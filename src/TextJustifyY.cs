/*
 * Vertical text alignment; Top is 0, the enum's default value.
 */
namespace ZalvoDex {
    public enum TextJustifyY {
        Top = 0,
        Bottom,
        Center
    }
}
