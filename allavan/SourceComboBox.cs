/*
 * Immutable pair of an integer value and its display text, exposed through read-only properties
 * that only the constructor sets.
 */
using System;

namespace allavan
{
    class SourceComboBox
    {
        private Int32 value;
        private String display;
        public Int32 Value
        {
            get
            {
                return value;
            }
        }
        public String Display
        {
            get { return display; }
        }

        public SourceComboBox(Int32 v, String d)
        {
            value = v;
            display = d;
        }
    }
}
