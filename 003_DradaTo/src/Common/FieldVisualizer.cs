/*
 * Holds a field's parameter id, its value text and its hex text for display; all three are set
 * once in the constructor and exposed read-only.
 */
using System;

namespace DradaTo.Common
{
    public class FieldVisualizer
    {
        private String parameterId;
        public String ParameterId { get { return this.parameterId; } }

        private String value;
        public String Value { get { return this.value; } }
        
        private String hexadecimal;
        public String Hexadecimal { get { return this.hexadecimal; } }

        private String indent;

        public FieldVisualizer(String parameterId, String value, String hexadecimal)
        {
            this.parameterId = parameterId;
            this.value = value;
            this.hexadecimal = hexadecimal;
        }
    }
}
