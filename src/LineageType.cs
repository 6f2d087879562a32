/*
 * Lineage layout kinds with explicit values 0 to 3.
 */
using System;

namespace ZalvoDex {
    public enum LineageType {
        RectangularHeader = 0,
        Rectangular = 1,
        Pyramidal = 2,
        Single = 3
    }
}
