using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities
{
  public static class Objects
  {
    public static void VerifyParamNotNull(this object parameter, string parameterName)
    {
      if (parameter == null)
      {
        throw new ArgumentNullException(parameterName);
      }
    }

    public static void VerifyParamType(this object parameter, string parameterName, bool matchTypeExactly, params Type[] types)
    {
      VerifyParamNotNull(parameter, parameterName);

      bool isParamTypeValid = true;
      Type parameterType = parameter.GetType();

      bool hasTypes = false;
      if (types != null)
      {
        hasTypes = types.Any(t => t != null);

        if (hasTypes)
        {
          isParamTypeValid =
            !matchTypeExactly
              ? types.Any(t => t != null && t.IsAssignableFrom(parameterType))
              : types.Any(t => t == parameterType);
        }
      }

      if (hasTypes && !isParamTypeValid)
      {
        throw new TypeMismatchException(parameterType, types);
      }
    }

    public static void VerifyParamType(this object parameter, string parameterName, params Type[] types)
    {
      VerifyParamType(parameter, parameterName, false, types);
    }

    public static void VerifyParamArrayLength(this object parameter, string parameterName, int minimumLength, int maximumLength = -1)
    {
      parameter.VerifyParamNotNull(parameterName);

      Type typeOfObj = parameter.GetType();
      if (!typeOfObj.IsArray)
      {
        throw new TypeMismatchException(typeOfObj, typeof(Array));
      }

      Array array = (Array)parameter;
      const int expectedRank = 1;
      if (array.Rank != expectedRank)
      {
        throw new ArgumentException(string.Format(Resources.ErrorParameterArrayWrongRank, parameterName, expectedRank));
      }

      if (array.Length < minimumLength)
      {
        throw new ArgumentException(string.Format(Resources.ErrorParameterArrayTooShort, parameterName, minimumLength));
      }

      if (maximumLength >= 0 && array.Length > maximumLength)
      {
        throw new ArgumentException(string.Format(Resources.ErrorParameterArrayTooLong, parameterName, maximumLength));
      }
    }

    public static T ToType<T>(this object obj)
    {
      T result = default(T);

      if (obj != null)
      {
        var objType = obj.GetType();

        try
        {
          if (typeof(T).IsValueType)
          {
            if (typeof(T) == objType)
            {
              result = (T)obj;
            }
            else if (objType.CanUnderlyEnum() && typeof(T).IsEnum)
            {
              result = (T)Enum.ToObject(typeof(T), obj);
            }
            else
            {
              result = (T)Convert.ChangeType(obj, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
            }
          }
          else
          {
            if (typeof(T).IsAssignableFrom(objType))
            {
              result = (T)obj;
            }
            else
            {
              throw new TypeMismatchException(objType, typeof(T));
            }
          }
        }
        catch (Exception ex)
        {
          if (ex is TypeMismatchException)
          {
            throw ex;
          }
          else
          {
            throw new TypeMismatchException(objType, typeof(T), ex);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Attempts to retrieve the value of an instance property with the specified property name. Suppresses any exceptions that may occur due to attempts at casting the property value to the specified type and simply returns false.
    /// </summary>
    /// <typeparam name="T">The type of the property</typeparam>
    /// <param name="component">The object instance that may or may not have the specified property.</param>
    /// <param name="propertyName">The name of the property</param>
    /// <param name="propValue">Variable to contain, on return, the value of the property</param>
    /// <returns>true if the property is found and the value assigned to <paramref name="propValue"/>. false otherwise.</returns>
    public static bool GetPropertyValue<T>(this object component, string propertyName, ref T propValue)
    {
      bool success = false;

      if (component != null || propertyName != null)
      {
        PropertyDescriptorCollection propDescColl = TypeDescriptor.GetProperties(component);
        PropertyDescriptor propDesc = propDescColl[propertyName];
        if (propDesc != null)
        {
          try
          {
            propValue = (T)propDesc.GetValue(component);
            success = true;
          }
          catch (InvalidCastException) { }
          catch (Exception ex) { throw ex; }
        }
      }

      return success;
    }

    /// <summary>
    /// Sets the value, <paramref name="propValue"/>, of the <see cref="PropertyDescriptor"/>, given the property name, <paramref name="propertyName"/>. Also checks that the
    /// property type matches the type of the value, that it isn't read-only and is marked userd-settable.
    /// </summary>
    /// <typeparam name="T">Type of property and of value</typeparam>
    /// <param name="component">Object to check for the property and to set its value if the property, type, read-only, isUserSettable check pass.</param>
    /// <param name="propertyName">Name of the property</param>
    /// <param name="propValue">Value to assign to the property</param>
    /// <returns>true if the property is found and has the specified type, is not read-only and is userSettable, otherwise false.</returns>
    public static bool SetPropertyValue<T>(this object component, string propertyName, T propValue)
    {
      bool success = false;

      if (component != null || propertyName != null)
      {
        PropertyDescriptorCollection propDescColl = TypeDescriptor.GetProperties(component);
        PropertyDescriptor propDesc = propDescColl[propertyName];
        if (propDesc != null &&
            propDesc.PropertyType == typeof(T) &&
            !propDesc.IsReadOnly &&
            propDesc.IsBrowsable)
        {
          try
          {
            propDesc.SetValue(component, propValue);
            success = true;
          }
          catch (Exception ex) { throw ex; }
        }
      }

      return success;
    }

    /// <summary>
    /// Replace one disposable object with another one, optionally disposing the old one
    /// </summary>
    /// <typeparam name="T">Disposable class</typeparam>
    /// <param name="location1">The variable containing the object that may or may not implement IDisposable.</param>
    /// <param name="replacementObject">The object to substitute for the current object</param>
    public static void Replace<T>(ref T location1, T replacementObject)
      where T : class
    {
      var old = location1;
      location1 = replacementObject;

      if (ReferenceEquals(old, replacementObject))
      {
        return;
      }

      if (old is IDisposable)
      {
        ((IDisposable)old).Dispose();
      }
      else if (old != null)
      {
        var method = typeof(T).GetMethod("Dispose", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          System.Type.EmptyTypes,
          null);

        if (method != null)
        {
          method.Invoke(old, null);
        }
      }
    }
  }
}
