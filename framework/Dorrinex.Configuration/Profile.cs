using System;
using System.IO;

namespace Dorrinex.Configuration
{
    public enum ProfileType
    {
        UserPersonal,
        Cache,
        USER = UserPersonal
    }

    public enum ModuleNumber
    {
        RFew,
        AddIn,
        VisualReports
    }

    /// <summary>
    /// Names one profile folder: its kind, the module it belongs to and a sub path below both.
    /// </summary>
    public class ProfileContext
    {
        public ProfileContext(ProfileType profileType, ModuleNumber moduleNumber, string subPath)
        {
            ProfileType = profileType;
            ModuleNumber = moduleNumber;
            SubPath = subPath ?? string.Empty;
        }

        /// <summary>A folder per component (type) and fiscal year (date).</summary>
        public ProfileContext(ProfileType profileType, ModuleNumber moduleNumber, DateTime datum, Type type)
            : this(profileType, moduleNumber, Path.Combine(type.Name, datum.ToString("yyyyMMdd")))
        {
        }

        /// <summary>A folder per version (0 for the current one) and sub path.</summary>
        public ProfileContext(ProfileType profileType, ModuleNumber moduleNumber, int version, string subPath)
            : this(profileType, moduleNumber, version == 0 ? subPath : Path.Combine(version.ToString(), subPath ?? string.Empty))
        {
        }

        public ProfileType ProfileType { get; }
        public ModuleNumber ModuleNumber { get; }
        public string SubPath { get; }
    }

    /// <summary>
    /// Keeps the profiles as folders below "Profile" in the data folder (setting DataFolder or the
    /// environment variable SUITE_DATA, see ResourceConnection.DataFolder).
    /// </summary>
    public class FileSystemProfileProvider
    {
        /// <summary>The profile's folder, created when it is missing.</summary>
        public string GetProfileLocation(ProfileContext context)
        {
            var root = Path.Combine(WeldeVia.Definitions.ResourceConnection.DataFolder, "Profile");
            var subPath = context.SubPath.Replace('\\', Path.DirectorySeparatorChar);
            // USER is another name of UserPersonal, so the kind's folder is not named by ToString().
            var art = context.ProfileType == ProfileType.Cache ? "Cache" : "UserPersonal";
            var location = Path.Combine(root, art, context.ModuleNumber.ToString(), subPath);
            Directory.CreateDirectory(location);
            return location;
        }
    }
}
