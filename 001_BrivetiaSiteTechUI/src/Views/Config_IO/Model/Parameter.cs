/*
 * Holds a parameter's name, numeric id and data-type text, plus a static list that AddParameter
 * and RemoveParameter change.
 */
using System.Collections.Generic;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Model
{
    class Parameter
    {
        /// <summary>
        /// Every instance shares this list, so AddParameter on any instance adds to it, and
        /// RemoveParameter drops the first entry equal to p, meaning by default the same object.
        /// </summary>
        static List<Parameter> parameters = new List<Parameter>();

        public string Name { get; set; }
        public int ParameterId { get; set; }
        public string DataType { get; set; }

        public Parameter(string name, int parameterId, string dataType)
        {
            Name = name;
            ParameterId = parameterId;
            DataType = dataType;
        }

        public void AddParameter(string name, int paramId, string dataType)
        {
            parameters.Add(new Parameter(name, paramId, dataType));
        }

        public void RemoveParameter(Parameter p)
        {
            parameters.Remove(p);
        }

        public override string ToString()
        {
            return "PramemterId + " + ParameterId + "ParameterName " + Name + "DataType " + DataType;
        }
    }
}
