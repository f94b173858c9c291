using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion
{
    /// <summary>
    /// The ordered list of shared memory regions kept in one XML database file.
    /// </summary>
    public class SharedMemoryRegionDatabase : Collection<SharedMemoryRegionViewModel>
    {
        #region Private Fields

        private const string RootElementName = "SharedMemoryRegionDatabase";
        private FileInfo mFile;
        private readonly int mVersion;
        /// <summary>
        /// The XML of the database as last read or written; null until then, so that a new
        /// database counts as changed.
        /// </summary>
        private string mSavedXml = null;
        /// <summary>
        /// The database node, kept across GetRoot calls like the region nodes, so that the form
        /// finds a moved region's node under it after the tree is rebuilt.
        /// </summary>
        private readonly TreeNode mRoot = new TreeNode();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor. A null region list gives an empty database.
        /// </summary>
        public SharedMemoryRegionDatabase(FileInfo file, int version, IEnumerable<SharedMemoryRegionViewModel> regions)
        {
            mFile = file;
            mVersion = version;

            foreach (var region in regions ?? Enumerable.Empty<SharedMemoryRegionViewModel>())
            {
                Add(region);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The database file's name, without its folder.
        /// </summary>
        public string Name
        {
            get { return mFile.Name; }
        }

        /// <summary>
        /// The full path of the database file.
        /// </summary>
        public string DatabaseFileName
        {
            get { return mFile.FullName; }
        }

        /// <summary>
        /// True while the database, a removed region included, differs from its file.
        /// </summary>
        public bool HasDatabaseChangedSinceLastSave
        {
            get { return ToXml().ToString() != mSavedXml; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads a database file. A missing or malformed file throws an exception whose message
        /// says what is wrong.
        /// </summary>
        public static SharedMemoryRegionDatabase ReadFromFile(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            if (root.Name != RootElementName)
            {
                throw new InvalidDataException(string.Format("{0} is not a shared memory region database: its root element is {1}, not {2}.", Path.GetFileName(fileName), root.Name, RootElementName));
            }

            var regions = root.Elements().Select(SharedMemoryRegionViewModel.FromXml).ToList();
            var database = new SharedMemoryRegionDatabase(new FileInfo(fileName), root.ReadInt("Version", 0, int.MaxValue, 1), regions);
            database.ClearChangedIndicator();
            return database;
        }

        /// <summary>
        /// Writes the database to the given file, which is the database's file from then on.
        /// </summary>
        public void WriteToFile(string fileName)
        {
            new XDocument(ToXml()).Save(fileName);
            mFile = new FileInfo(fileName);
        }

        /// <summary>
        /// Marks the database and its regions as saved in their current state.
        /// </summary>
        public void ClearChangedIndicator()
        {
            mSavedXml = ToXml().ToString();

            foreach (var region in this)
            {
                region.ClearChangedIndicator();
            }
        }

        /// <summary>
        /// Builds the tree of the database: its regions, their ten tables and the tables' items.
        /// Each node's Tag is the object it shows. The database node is the same on every call;
        /// the nodes below it are new.
        /// </summary>
        public TreeNode GetRoot()
        {
            mRoot.Text = ToString();
            mRoot.Tag = this;
            mRoot.Nodes.Clear();

            foreach (var region in this)
            {
                mRoot.Nodes.Add(region.GetRoot());
            }

            return mRoot;
        }

        /// <summary>
        /// The file name, followed by " *" while the database differs from its file.
        /// </summary>
        public override string ToString()
        {
            return HasDatabaseChangedSinceLastSave ? Name + " *" : Name;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// A region put in a place, as Add Region and the moves do, counts as changed until saved.
        /// </summary>
        protected override void InsertItem(int index, SharedMemoryRegionViewModel item)
        {
            base.InsertItem(index, item);
            item.MarkChanged();
        }

        #endregion

        #region Private Methods

        private XElement ToXml()
        {
            return new XElement(RootElementName, new XAttribute("Version", mVersion), this.Select(x => x.ToXml()));
        }

        #endregion
    }
}
