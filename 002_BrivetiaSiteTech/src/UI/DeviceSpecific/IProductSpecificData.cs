using System.Collections.Generic;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.UI.DeviceSpecific
{
    /// <summary>
    /// Device Product Information
    /// Matrix application uses the data rather than modifies it so it MIGHT need a little different
    /// application.
    /// </summary>
    public interface IProductSpecificData 
    {
        /// <summary>
        /// Displays a paramter in the specific group if it is supported.
        /// </summary>
        HashSet<ParameterId> SpecialParameters { get; }

        /// <summary>
        /// Temporarily store a parameter in the in class
        /// to be published later.
        /// </summary>
        /// <param name="parameterId"></param>
        /// <param name="bytes"></param>
        void StoreParameter(ParameterId parameterId, byte[] bytes);
    }
}
