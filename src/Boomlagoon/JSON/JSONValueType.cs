/*
 * Kinds of value a parsed JSON node can hold, matching JSON's own types.
 */
using System;

namespace Boomlagoon.JSON
{
    public enum JSONValueType
    {
        String,
        Number,
        Object,
        Array,
        Boolean,
        Null
    }
}
