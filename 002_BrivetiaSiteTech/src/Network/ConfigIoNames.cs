using System;
using System.Collections.Generic;
using System.Linq;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Turns the names a config I/O record holds (the controller's keys) back into the names the
    /// wizard shows; the UI's ConfigIoModel.GetCanonicalName goes the other way.
    /// </summary>
    public static class ConfigIoNames
    {
        /// <summary>
        /// A parameter key (a ConfigIoDefaultParams or ParameterId name) gives that parameter's name;
        /// an event key ("Evt." and an Apm603EventId name, or a ConfigIoDefaultEvents name) gives
        /// "Evt." and the event's text. A leading "!" (an inverted input) is kept. Anything else,
        /// such as the numbers of a timer, map or threshold, comes back as it is.
        /// </summary>
        public static string GetDisplayName(string key, IEnumerable<ParameterDefinition> parameters, IDictionary<Apm603EventId, string> events)
        {
            if (string.IsNullOrEmpty(key))
                return key;
            if (key.StartsWith("!"))
                return "!" + GetDisplayName(key.Substring(1), parameters, events);

            ParameterId? parameterId = null;
            if (Enum.IsDefined(typeof(ConfigIoDefaultParams), key))
                parameterId = (ParameterId)(int)Enum.Parse(typeof(ConfigIoDefaultParams), key);
            else if (Enum.IsDefined(typeof(ParameterId), key))
                parameterId = (ParameterId)Enum.Parse(typeof(ParameterId), key);
            ParameterDefinition definition = parameterId == null ? null : parameters.FirstOrDefault(d => d.Id == parameterId.Value);
            if (definition != null)
                return definition.Name;

            Apm603EventId? eventId = null;
            if (key.StartsWith("Evt.") && Enum.IsDefined(typeof(Apm603EventId), key.Substring(4)))
                eventId = (Apm603EventId)Enum.Parse(typeof(Apm603EventId), key.Substring(4));
            else if (Enum.IsDefined(typeof(ConfigIoDefaultEvents), key))
                eventId = (Apm603EventId)(int)Enum.Parse(typeof(ConfigIoDefaultEvents), key);
            string text;
            if (eventId != null && events.TryGetValue(eventId.Value, out text))
                return "Evt." + text;

            return key;
        }
    }
}
