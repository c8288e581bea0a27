/*
 * Identifies one parameter of one device by the device, the parameter id and the object id, and
 * keeps that parameter's definition alongside them. Equality and the hash code use only those
 * three values and never the definition, so instances built by either constructor compare equal
 * when the three match.
 */
using System.Diagnostics;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
namespace Brivetia.SiteTech.UI
{
  public class DeviceParameter
  {
    private readonly Device _device;
    public Device Device { get { return _device; } }

    private readonly int _objectId;
    public int ObjectId { get { return _objectId; } }

    private readonly ParameterId _id;
    public ParameterId Id { get { return _id; } }

    private readonly ParameterDefinition _parameterDefinition;

    [DebuggerStepThrough]
    public DeviceParameter(Device device, ParameterDefinition def)
    {
      _device = device;
      _id = def.Id;
      _objectId = def.ObjectId;
      _parameterDefinition = def;
    }

    public DeviceParameter(Device device, ParameterId parameterId, int objectId)
    {
      _device = device;
      _id = parameterId;
      _objectId = objectId;

      // The parameter id's integer value is used as the index into the product's parameter list,
      // so this lookup only finds the right definition if that list is ordered by id.
      _parameterDefinition = Product.AllParameters(_device.Product.Id)[(int) parameterId];
    }

    protected bool Equals(DeviceParameter other)
    {
      return Equals(_device, other._device) && _id == other._id && _objectId == other._objectId;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }
      if (ReferenceEquals(this, obj))
      {
        return true;
      }
      if (obj.GetType() != GetType())
      {
        return false;
      }
      return Equals((DeviceParameter) obj);
    }

    public override int GetHashCode()
    {
      // Unchecked lets the multiply-by-397 steps wrap around on overflow instead of throwing. A
      // null device adds 0, which matches Equals treating two null devices as equal.
      unchecked
      {
        var hashCode = (_device != null ? _device.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ (int) _id;
        hashCode = (hashCode*397) ^ _objectId.GetHashCode();
        return hashCode;
      }
    }
  }
}
