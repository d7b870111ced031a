using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    public static class FileUtilities
    {
        /// <summary>Warns when the drive the program runs from has less free space than this.</summary>
        public const long LowDriveSpaceBytes = 1024L * 1024 * 1024;

        /// <summary>Checks the free space of the program's drive and warns the user when it is low.</summary>
        public static bool CheckLowAvailableDriveSpace()
        {
            try
            {
                var root = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory);
                var drive = new DriveInfo(string.IsNullOrEmpty(root) ? "/" : root);
                if (!drive.IsReady || drive.AvailableFreeSpace >= LowDriveSpaceBytes)
                    return false;
                var freeMb = drive.AvailableFreeSpace / (1024 * 1024);
                Services.LoggingService.Instance.LogInfo("FileUtilities", $"Low drive space on {drive.Name}: {freeMb} MB free", "INFO");
                MessageBox.Show($"The drive {drive.Name} has only {freeMb} MB free. Free some space so the program can keep its logs and data.",
                    "Low Drive Space", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a comma, tab or semicolon separated text file into rows of T: the fields of a line fill T's public properties in
        /// their declared order. Blank lines and a header line (whose numeric field does not parse) are skipped.
        /// </summary>
        public static List<T> ParseFile<T>(string filePath, ILoggingService logger, ExCoreInfo exCoreInfo) where T : new()
        {
            var result = new List<T>();
            var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite).OrderBy(p => p.MetadataToken).ToArray();
            try
            {
                foreach (var line in File.ReadAllLines(filePath))
                {
                    if (string.IsNullOrWhiteSpace(line))
                        continue;
                    var fields = line.Split(new[] { ',', '\t', ';' });
                    var item = new T();
                    var ok = true;
                    for (int i = 0; i < props.Length && i < fields.Length && ok; i++)
                    {
                        var text = fields[i].Trim().Trim('"');
                        var type = Nullable.GetUnderlyingType(props[i].PropertyType) ?? props[i].PropertyType;
                        if (type == typeof(string))
                        {
                            props[i].SetValue(item, text);
                        }
                        else if (text.Length > 0)
                        {
                            try
                            {
                                props[i].SetValue(item, Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
                            }
                            catch (FormatException)
                            {
                                ok = false;
                            }
                        }
                    }
                    if (ok)
                        result.Add(item);
                }
                logger?.LogTrace("FileUtilities", $"Parsed {result.Count} rows from {filePath}", exCoreInfo?.LoggingLevel);
            }
            catch (IOException ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
            return result;
        }
    }
}
