// Replaces part of the maker's Welravia framework (Welravia.Library.Utils): value conversion and entity logging.
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Welravia.Library.Entities;

namespace Welravia.Library.Utils
{
    public static class CLibraryUtils
    {
        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { ReferenceHandler = ReferenceHandler.IgnoreCycles };

        public static int ForceInt(object value) { return ForceInt(value, 0); }
        public static int ForceInt(object value, int defaultValue)
        {
            if (value == null || value == DBNull.Value) return defaultValue;
            if (value is IConvertible && !(value is string))
            {
                try { return Convert.ToInt32(value); } catch (Exception) { return defaultValue; }
            }
            return int.TryParse(value.ToString().Trim(), out int result) ? result : defaultValue;
        }

        public static string ForceString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>Writes the entity as JSON under the settings' log folder and subPath; nothing when no folder is set.</summary>
        public static void LogEntity(CAppSettings appSettings, IArchiveable entity, string subPath)
        {
            if (appSettings == null || entity == null || string.IsNullOrEmpty(appSettings.LogFolder)) return;
            string folder = Path.Combine(appSettings.LogFolder, (subPath ?? "").Replace('\\', Path.DirectorySeparatorChar).Trim(Path.DirectorySeparatorChar));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, entity.GetType().Name + "_" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfffffff") + ".json");
            File.WriteAllText(file, JsonSerializer.Serialize(entity, entity.GetType(), JsonOptions));
        }
    }

    public static class CLibraryUtilsExtensions
    {
        public static int ForceInt(this object value, int defaultValue) { return CLibraryUtils.ForceInt(value, defaultValue); }
    }
}
