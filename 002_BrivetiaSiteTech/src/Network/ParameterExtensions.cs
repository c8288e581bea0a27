/*
 * Null-tolerant accessors for Parameter: each returns a default instead of throwing when called on
 * a null reference.
 */
using System;
using Brivetia.SiteTech.Identifiers;
using Annotations = JetBrains.Annotations;

namespace Brivetia.SiteTech.Network
{
    public static class ParameterExtensions
    {
        public static ParameterId GetId([Annotations.CanBeNull] this Parameter parameter)
            {
            // A null parameter yields default(ParameterId), the enum's zero value.
            return (parameter != null) ? parameter.Definition.Id : default(ParameterId);
            }

        [Annotations.CanBeNull]
        public static object GetValue([Annotations.CanBeNull] this Parameter parameter)
            {
            object value = null;
            if (parameter != null)
                {
                value = parameter.Value;
                }
            return value;
            }

        [CLSCompliant( false )]
        public static T GetValue<T>([Annotations.CanBeNull] this Parameter<T> parameter) where T : IConvertible
            {
            var value = default(T);
            if (parameter != null)
                {
                // May be DefaultValue rather than the device value, because TypedValue falls back
                // on a failed conversion.
                value = parameter.TypedValue;
                }
            return value;
            }

        [CLSCompliant( false )]
        public static T? GetValueOrNull<T>([Annotations.CanBeNull] this Parameter<T> parameter) where T : struct, IConvertible
            {
            // Null only when the parameter itself is null; a failed conversion still yields the
            // parameter's DefaultValue.
            var value = default(T?);
            if (parameter != null)
                {
                value = parameter.TypedValue;
                }
            return value;
            }
        }
}
