using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion
{
    public static class SharedMemoryRegionExtensions
    {
        /// <summary>
        /// Reads table rows in the form that GetTabDelimitedString writes, or as a spreadsheet
        /// copies them: one row a line, name, array size (1 to 4095) and an optional description
        /// separated by tabs. Blank lines are passed over. Returns false, with empty lists, when
        /// there is no row or any row is not of that form.
        /// </summary>
        public static bool TryParseTableFromString(string text, out IEnumerable<string> names, out IEnumerable<int> sizes, out IEnumerable<string> descriptions)
        {
            names = new string[0];
            sizes = new int[0];
            descriptions = new string[0];
            var nameList = new List<string>();
            var sizeList = new List<int>();
            var descriptionList = new List<string>();

            foreach (var line in (text ?? string.Empty).Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None).Where(x => x.Trim().Length > 0))
            {
                var cells = line.Split('\t');
                int size;
                if (cells.Length < 2 || cells.Length > 3 ||
                    !int.TryParse(cells[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out size) || size < 1 || size > 4095)
                {
                    return false;
                }

                nameList.Add(cells[0]);
                sizeList.Add(size);
                descriptionList.Add(cells.Length > 2 ? cells[2] : string.Empty);
            }

            if (nameList.Count == 0)
            {
                return false;
            }

            names = nameList;
            sizes = sizeList;
            descriptions = descriptionList;
            return true;
        }

        /// <summary>
        /// Reads a whole-number attribute of a database file element. A missing attribute gives
        /// the fallback; with no fallback, or a value that is not a number from min to max, it
        /// throws with a message that names the element and the attribute.
        /// </summary>
        internal static int ReadInt(this XElement element, string name, int min, int max, int? fallback)
        {
            var attribute = element.Attribute(name);
            if (attribute == null && fallback.HasValue)
            {
                return fallback.Value;
            }

            int value;
            if (attribute == null || !int.TryParse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value < min || value > max)
            {
                throw new InvalidDataException(string.Format("The {0} attribute {1} of a {2} element must be a whole number from {3} to {4}.", attribute == null ? "missing" : "\"" + attribute.Value + "\"", name, element.Name, min, max));
            }

            return value;
        }
    }
}
