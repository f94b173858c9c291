using System;
using System.Windows.Forms;

namespace ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion
{
    /// <summary>
    /// A named data item of a region's table: an array of 1 to 4095 elements of the table's type.
    /// </summary>
    public abstract class SharedMemoryRegionDataItem
    {
        private string mName;
        private int mArraySize;
        private string mDescription;

        /// <summary>
        /// Constructor. The index is the position the item is made for; where the item lies is
        /// decided by its place in the table, so the index is not kept.
        /// </summary>
        protected SharedMemoryRegionDataItem(int index, int arraySize, string name, string description)
        {
            ArraySize = arraySize;
            Name = name;
            Description = description;
        }

        public string Name
        {
            get { return mName; }
            set { mName = value ?? string.Empty; }
        }

        /// <summary>
        /// The number of elements, 1 to 4095.
        /// </summary>
        public int ArraySize
        {
            get { return mArraySize; }
            set
            {
                if (value < 1 || value > 4095)
                {
                    throw new ArgumentOutOfRangeException("value", value, "An array size is from 1 to 4095.");
                }

                mArraySize = value;
            }
        }

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value ?? string.Empty; }
        }

        /// <summary>
        /// A new tree node for the item, labelled with ToString() and tagged with the item.
        /// </summary>
        public TreeNode Root
        {
            get { return new TreeNode(ToString()) { Tag = this }; }
        }

        /// <summary>
        /// The name and the array size, as in "Bool_1[4]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}[{1}]", Name, ArraySize);
        }
    }

    public class SharedMemoryRegionBooleanDataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionBooleanDataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionUInt8DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionUInt8DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionInt8DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionInt8DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionUInt16DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionUInt16DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionInt16DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionInt16DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionUInt32DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionUInt32DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionInt32DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionInt32DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionFloat32DataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionFloat32DataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionTimerDataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionTimerDataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }

    public class SharedMemoryRegionStringDataItem : SharedMemoryRegionDataItem
    {
        public SharedMemoryRegionStringDataItem(int index, int arraySize, string name, string description) : base(index, arraySize, name, description)
        {
        }
    }
}
