/*
 * Stores parameter definitions under a string key built from a ParameterId and an object number,
 * and also keeps one list of definitions per object number. Writes go through the indexer setter,
 * which Add also uses, so the string-keyed map and ObjectParameterDefinitions are updated
 * together; every lookup reads only the string-keyed map.
 */
using System;
using System.Collections.Generic;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.Network
{
    public class ObjectParameterDictionary
    {
        Dictionary<string, ParameterDefinition> internalDictionary;
        /// <summary>
        /// Maps each object number to the definitions stored for it; the indexer setter creates the
        /// list on the first write for a new object number.
        /// </summary>
        public Dictionary<Int32, List<ParameterDefinition>> ObjectParameterDefinitions = new Dictionary<int, List<ParameterDefinition>>();

        public ObjectParameterDictionary()
            : this(new Dictionary<string, ParameterDefinition>())
        {
        }

        public IEnumerable<Network.ParameterDefinition> Values
        {
            get { return internalDictionary.Values; }
        }

        /// <summary>
        /// Copies the given entries, so later changes to the caller's dictionary are not seen here.
        /// </summary>
        public ObjectParameterDictionary(IDictionary<string, ParameterDefinition> dictionary)
        {
            internalDictionary = new Dictionary<string, ParameterDefinition>(dictionary);
        }

        /// <summary>
        /// The key is the enum's ToString plus an underscore and the object number, so the same
        /// ParameterId under objects 0 and 3 gets two distinct keys ending in "_0" and "_3".
        /// </summary>
        public static String GetKey(ParameterId pId, int objectId = 0)
        {
            return pId.ToString() + "_" + objectId.ToString();
        }

        public ParameterDefinition this[ParameterId parameterId, Int32 objectId=0]
        {
            get { return internalDictionary[GetKey(parameterId, objectId)]; }
            // Replacing a key first removes the old definition from its object's list, so the list
            // keeps one definition per key instead of collecting every value ever assigned.
            set {
                if (ObjectParameterDefinitions.ContainsKey(objectId)) {
                    ParameterDefinition previous;
                    if (internalDictionary.TryGetValue(GetKey(parameterId, objectId), out previous)) {
                        ObjectParameterDefinitions[objectId].Remove(previous);
                    }
                    ObjectParameterDefinitions[objectId].Add(value);
                }
                else {
				    ObjectParameterDefinitions.Add(objectId, new List<ParameterDefinition> { value }); 
                }
                
                internalDictionary[GetKey(parameterId, objectId)] = value;
            }
			
        }

        /// <summary>
        /// Use this or TryGetValue where a key may be absent, since the indexer getter throws
        /// KeyNotFoundException.
        /// </summary>
        public ParameterDefinition GetValueOrDefault(ParameterId parameterId, Int32 objectId=0)
        {
            return internalDictionary.GetValueOrDefault(GetKey(parameterId, objectId));
        }

        public bool ContainsKey(ParameterId parameterId, Int32 objectId=0)
        {
            return internalDictionary.ContainsKey(GetKey(parameterId, objectId));
        }

        public void Add(ParameterId parameterId, int objectId, ParameterDefinition definition)
        {
            this[parameterId, objectId] = definition;
        }

        public bool TryGetValue(ParameterId parameterId, int objectId, out ParameterDefinition definition)
        {
            return internalDictionary.TryGetValue(GetKey(parameterId, objectId), out definition);
        }
    }
}
