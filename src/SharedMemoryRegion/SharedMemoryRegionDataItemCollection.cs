using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion
{
    /// <summary>
    /// The ordered items of one table of a region.
    /// </summary>
    public class SharedMemoryRegionDataItemCollection<T> : Collection<T> where T : SharedMemoryRegionDataItem
    {
        /// <summary>
        /// Swaps the item at the index with the one before it; the first item stays put.
        /// </summary>
        public void MoveUp(int index)
        {
            if (index > 0 && index < Count)
            {
                SwapWithNext(index - 1);
            }
        }

        /// <summary>
        /// Swaps the item at the index with the one after it; the last item stays put.
        /// </summary>
        public void MoveDown(int index)
        {
            if (index >= 0 && index < Count - 1)
            {
                SwapWithNext(index);
            }
        }

        /// <summary>
        /// One line an item: its name, array size and description separated by tabs.
        /// SharedMemoryRegionExtensions.TryParseTableFromString reads it back.
        /// </summary>
        public string GetTabDelimitedString()
        {
            return string.Join(Environment.NewLine, this.Select(x => string.Join("\t", x.Name, x.ArraySize.ToString(CultureInfo.InvariantCulture), x.Description)));
        }

        private void SwapWithNext(int index)
        {
            var item = this[index];
            this[index] = this[index + 1];
            this[index + 1] = item;
        }
    }

    public class SharedMemoryRegionBooleanDataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>
    {
    }

    public class SharedMemoryRegionUInt8DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>
    {
    }

    public class SharedMemoryRegionInt8DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>
    {
    }

    public class SharedMemoryRegionUInt16DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>
    {
    }

    public class SharedMemoryRegionInt16DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>
    {
    }

    public class SharedMemoryRegionUInt32DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>
    {
    }

    public class SharedMemoryRegionInt32DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>
    {
    }

    public class SharedMemoryRegionFloat32DataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>
    {
    }

    public class SharedMemoryRegionTimerDataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>
    {
    }

    public class SharedMemoryRegionStringDataItemCollection : SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>
    {
    }
}
