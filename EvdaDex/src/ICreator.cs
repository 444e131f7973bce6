/*
 * Defines the delegate signature for callbacks that receive a name, value and section.
 */
using System;

namespace EvdaDex {
    public delegate void ProjektAddHandler(String meno, String hodnota, String sekcia);
}
