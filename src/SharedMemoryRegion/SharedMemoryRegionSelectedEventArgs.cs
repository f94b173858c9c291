using System;

namespace ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion
{
    /// <summary>
    /// Carries the region that was selected and the database that holds it.
    /// </summary>
    public class SharedMemoryRegionSelectedEventArgs : EventArgs
    {
        public SharedMemoryRegionSelectedEventArgs(SharedMemoryRegionDatabase database, SharedMemoryRegionViewModel region)
        {
            Database = database;
            Region = region;
        }

        public SharedMemoryRegionDatabase Database { get; private set; }
        public SharedMemoryRegionViewModel Region { get; private set; }
    }
}
