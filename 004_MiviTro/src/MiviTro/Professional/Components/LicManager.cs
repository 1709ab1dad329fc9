using System;
using System.Reflection;
using vdlcm;
using System.Runtime.CompilerServices;

namespace MiviTro.Professional.Components
{
    /// <summary>
    /// Represents a static class that contains methods to validate the runtime license.
    /// </summary>
	public static class LicManager
	{
        /// <summary>
        /// Validate the runtime license of the application domain for the specified type.
        /// </summary>
        /// <param name="type">The type of the application component to check.</param>
        /// <param name="instance">The instance of the application component to check.</param>
        /// <param name="callingAssembly">The calling Assembly</param>
        /// <returns>The License is valid for the given application domain if this method returns nonnull.</returns>
        public static object Validate(System.Type type, object instance, Assembly callingAssembly)
        {
            // A non-null result means the license is valid for the calling assembly.
            return vdlcm.StaticMethods.RuntimeLicense.Validate(type, instance, callingAssembly);
        }

        /// <summary>
        /// Returns true if an application component has runtime license
        /// </summary>
        /// <param name="type">The type of the application component that has runtime license</param>
        /// <returns>If the component is licensed returns true otherwise false</returns>
        public static bool IsLicensed(System.Type type)
        {
            return vdlcm.StaticMethods.RuntimeLicense.IsLicensed(type);
        }

        /// <summary>
        /// Validates the current key for the vdlcm.dll runtime.
        /// </summary>
        /// <returns>The validation result of the current key.</returns>
        public static int _ISL()
        {
            return vdlcm.StaticMethods._isl();
        }

        /// <summary>
        /// Validates the license key against the given string.
        /// </summary>
        /// <param name="lcval">The license to validate.</param>
        /// <param name="filename">A path to a file.</param>
        public static int _VLCV(string lcval, string filename)
        {
            // Any exception from the runtime check is reported as 0 instead of being thrown.
            try
            {
                return vdlcm.StaticMethods.VLCV(lcval, filename);
            }
            catch
            {
                return 0;
            }
        }
    }
}
