using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion
{
    /// <summary>
    /// One shared memory region, numbered 0 to 127, with its ten typed tables of data items.
    /// </summary>
    public class SharedMemoryRegionViewModel
    {
        #region Private Fields

        private const string ElementName = "Region";
        private readonly int mVersion;
        private int mRegionNumber;
        private string mDescription;
        /// <summary>
        /// The XML of the region as last read or written; null until then, so that a new region
        /// counts as changed.
        /// </summary>
        private string mSavedXml = null;
        /// <summary>
        /// The region's node, kept across GetRoot calls like the database node, so that the node
        /// selected before the tree is rebuilt still shows the region afterwards.
        /// </summary>
        private readonly TreeNode mRoot = new TreeNode();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public SharedMemoryRegionViewModel(int regionNumber, int version)
        {
            RegionNumber = regionNumber;
            mVersion = version;
            Description = string.Empty;
            BooleanItems = new SharedMemoryRegionBooleanDataItemCollection();
            UInt8Items = new SharedMemoryRegionUInt8DataItemCollection();
            Int8Items = new SharedMemoryRegionInt8DataItemCollection();
            UInt16Items = new SharedMemoryRegionUInt16DataItemCollection();
            Int16Items = new SharedMemoryRegionInt16DataItemCollection();
            UInt32Items = new SharedMemoryRegionUInt32DataItemCollection();
            Int32Items = new SharedMemoryRegionInt32DataItemCollection();
            Float32Items = new SharedMemoryRegionFloat32DataItemCollection();
            TimerItems = new SharedMemoryRegionTimerDataItemCollection();
            StringItems = new SharedMemoryRegionStringDataItemCollection();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The region number, 0 to 127.
        /// </summary>
        public int RegionNumber
        {
            get { return mRegionNumber; }
            set
            {
                if (value < 0 || value > 127)
                {
                    throw new ArgumentOutOfRangeException("value", value, "A region number is from 0 to 127.");
                }

                mRegionNumber = value;
            }
        }

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value ?? string.Empty; }
        }

        /// <summary>
        /// Marks the region chosen with Select; it is not saved.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// True while the region differs from what was last read or saved, and for a new region.
        /// </summary>
        public bool HasRegionChangedSinceLastSave
        {
            get { return ToXml().ToString() != mSavedXml; }
        }

        public SharedMemoryRegionBooleanDataItemCollection BooleanItems { get; private set; }
        public SharedMemoryRegionUInt8DataItemCollection UInt8Items { get; private set; }
        public SharedMemoryRegionInt8DataItemCollection Int8Items { get; private set; }
        public SharedMemoryRegionUInt16DataItemCollection UInt16Items { get; private set; }
        public SharedMemoryRegionInt16DataItemCollection Int16Items { get; private set; }
        public SharedMemoryRegionUInt32DataItemCollection UInt32Items { get; private set; }
        public SharedMemoryRegionInt32DataItemCollection Int32Items { get; private set; }
        public SharedMemoryRegionFloat32DataItemCollection Float32Items { get; private set; }
        public SharedMemoryRegionTimerDataItemCollection TimerItems { get; private set; }
        public SharedMemoryRegionStringDataItemCollection StringItems { get; private set; }

        // The element count of each table: its items' array sizes added up.
        public int BooleanCount { get { return ElementCount(BooleanItems); } }
        public int UInt8Count { get { return ElementCount(UInt8Items); } }
        public int Int8Count { get { return ElementCount(Int8Items); } }
        public int UInt16Count { get { return ElementCount(UInt16Items); } }
        public int Int16Count { get { return ElementCount(Int16Items); } }
        public int UInt32Count { get { return ElementCount(UInt32Items); } }
        public int Int32Count { get { return ElementCount(Int32Items); } }
        public int Float32Count { get { return ElementCount(Float32Items); } }
        public int TimerCount { get { return ElementCount(TimerItems); } }
        public int StringCount { get { return ElementCount(StringItems); } }

        /// <summary>
        /// The items of all ten tables, table by table.
        /// </summary>
        public IEnumerable<SharedMemoryRegionDataItem> AllItems
        {
            get { return Tables.SelectMany(x => x.Value.Cast<SharedMemoryRegionDataItem>()); }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The ten tables under their type names, in the order of the tree, the file and the
        /// accessor.
        /// </summary>
        private IEnumerable<KeyValuePair<string, IList>> Tables
        {
            get
            {
                return new[]
                {
                    new KeyValuePair<string, IList>("Boolean", BooleanItems),
                    new KeyValuePair<string, IList>("UInt8", UInt8Items),
                    new KeyValuePair<string, IList>("Int8", Int8Items),
                    new KeyValuePair<string, IList>("UInt16", UInt16Items),
                    new KeyValuePair<string, IList>("Int16", Int16Items),
                    new KeyValuePair<string, IList>("UInt32", UInt32Items),
                    new KeyValuePair<string, IList>("Int32", Int32Items),
                    new KeyValuePair<string, IList>("Float32", Float32Items),
                    new KeyValuePair<string, IList>("Timer", TimerItems),
                    new KeyValuePair<string, IList>("String", StringItems)
                };
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the item at the end of the table of its type.
        /// </summary>
        public void Add(SharedMemoryRegionDataItem item)
        {
            Tables.Single(x => x.Value.GetType().BaseType.GetGenericArguments()[0] == item.GetType()).Value.Add(item);
        }

        /// <summary>
        /// Removes the item from the table that holds it.
        /// </summary>
        public void Remove(SharedMemoryRegionDataItem item)
        {
            foreach (var table in Tables)
            {
                table.Value.Remove(item);
            }
        }

        /// <summary>
        /// Writes a MATLAB function file, named after the file's base name, that returns a struct
        /// with the region's number and description and, per table, a struct array of its items
        /// with their name, array size, description and offset (the array sizes before the item).
        /// </summary>
        public void ExportToMatDatabase(string fileName)
        {
            var functionName = Path.GetFileNameWithoutExtension(fileName);
            var text = new StringBuilder();
            text.AppendFormat("function region = {0}()\n", functionName);
            text.AppendFormat("%{0} Accessor of shared memory region {1}.\n", functionName.ToUpperInvariant(), RegionNumber);
            text.Append("%   region.Number and region.Description describe the region. Each table (region.Boolean,\n");
            text.Append("%   region.UInt8, ... region.String) is a struct array of its data items in order, with\n");
            text.Append("%   Name, ArraySize, Description and Offset, where the item's first element lies in the table.\n");
            text.AppendFormat("region.Number = {0};\n", RegionNumber);
            text.AppendFormat("region.Description = {0};\n", ToMatlabText(Description));

            foreach (var table in Tables)
            {
                text.AppendFormat("region.{0} = struct('Name', {{}}, 'ArraySize', {{}}, 'Description', {{}}, 'Offset', {{}});\n", table.Key);
                var offset = 0;
                foreach (SharedMemoryRegionDataItem item in table.Value)
                {
                    text.AppendFormat("region.{0}(end + 1) = struct('Name', {1}, 'ArraySize', {2}, 'Description', {3}, 'Offset', {4});\n", table.Key, ToMatlabText(item.Name), item.ArraySize, ToMatlabText(item.Description), offset);
                    offset += item.ArraySize;
                }
            }

            text.Append("end\n");
            File.WriteAllText(fileName, text.ToString());
        }

        /// <summary>
        /// "Region" and the number, then the description if there is one, and " *" while the
        /// region has unsaved changes.
        /// </summary>
        public override string ToString()
        {
            var text = string.Format("Region{0}", RegionNumber);
            if (Description.Length > 0)
            {
                text += " - " + Description;
            }

            return HasRegionChangedSinceLastSave ? text + " *" : text;
        }

        #endregion

        #region Internal Methods

        internal void ClearChangedIndicator()
        {
            mSavedXml = ToXml().ToString();
        }

        internal void MarkChanged()
        {
            mSavedXml = null;
        }

        /// <summary>
        /// The region's node, with a node for each table labelled with its type name and element
        /// count, holding the nodes of its items. The region node is the same on every call.
        /// </summary>
        internal TreeNode GetRoot()
        {
            var root = mRoot;
            root.Text = ToString();
            root.Tag = this;
            root.Nodes.Clear();

            foreach (var table in Tables)
            {
                var tableNode = new TreeNode(string.Format("{0}[{1}]", table.Key, ElementCount(table.Value))) { Tag = table.Value };
                foreach (SharedMemoryRegionDataItem item in table.Value)
                {
                    tableNode.Nodes.Add(item.Root);
                }

                root.Nodes.Add(tableNode);
            }

            return root;
        }

        /// <summary>
        /// The region as the database file holds it; empty tables are left out.
        /// </summary>
        internal XElement ToXml()
        {
            return new XElement(ElementName,
                new XAttribute("Number", RegionNumber),
                new XAttribute("Version", mVersion),
                new XAttribute("Description", Description),
                Tables.Where(x => x.Value.Count > 0).Select(x => new XElement(x.Key,
                    x.Value.Cast<SharedMemoryRegionDataItem>().Select(item => new XElement("Item",
                        new XAttribute("Name", item.Name),
                        new XAttribute("ArraySize", item.ArraySize),
                        new XAttribute("Description", item.Description))))));
        }

        internal static SharedMemoryRegionViewModel FromXml(XElement element)
        {
            if (element.Name != ElementName)
            {
                throw new InvalidDataException(string.Format("The database holds a {0} element where a {1} belongs.", element.Name, ElementName));
            }

            var region = new SharedMemoryRegionViewModel(element.ReadInt("Number", 0, 127, null), element.ReadInt("Version", 0, int.MaxValue, 0));
            region.Description = (string)element.Attribute("Description");

            foreach (var table in element.Elements())
            {
                var index = 0;
                foreach (var item in table.Elements("Item"))
                {
                    region.Add(CreateItem(region.RegionNumber, table.Name.LocalName, index++, item.ReadInt("ArraySize", 1, 4095, null), (string)item.Attribute("Name"), (string)item.Attribute("Description")));
                }
            }

            return region;
        }

        #endregion

        #region Private Methods

        private static int ElementCount(IList table)
        {
            return table.Cast<SharedMemoryRegionDataItem>().Sum(x => x.ArraySize);
        }

        private static SharedMemoryRegionDataItem CreateItem(int regionNumber, string table, int index, int arraySize, string name, string description)
        {
            switch (table)
            {
                case "Boolean": return new SharedMemoryRegionBooleanDataItem(index, arraySize, name, description);
                case "UInt8": return new SharedMemoryRegionUInt8DataItem(index, arraySize, name, description);
                case "Int8": return new SharedMemoryRegionInt8DataItem(index, arraySize, name, description);
                case "UInt16": return new SharedMemoryRegionUInt16DataItem(index, arraySize, name, description);
                case "Int16": return new SharedMemoryRegionInt16DataItem(index, arraySize, name, description);
                case "UInt32": return new SharedMemoryRegionUInt32DataItem(index, arraySize, name, description);
                case "Int32": return new SharedMemoryRegionInt32DataItem(index, arraySize, name, description);
                case "Float32": return new SharedMemoryRegionFloat32DataItem(index, arraySize, name, description);
                case "Timer": return new SharedMemoryRegionTimerDataItem(index, arraySize, name, description);
                case "String": return new SharedMemoryRegionStringDataItem(index, arraySize, name, description);
                default: throw new InvalidDataException(string.Format("Region{0} has a table named {1}; the tables are Boolean, UInt8, Int8, UInt16, Int16, UInt32, Int32, Float32, Timer and String.", regionNumber, table));
            }
        }

        /// <summary>
        /// A MATLAB character vector literal; a quote inside is doubled.
        /// </summary>
        private static string ToMatlabText(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        #endregion
    }
}
