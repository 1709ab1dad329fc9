using System;

namespace MiviTro.Professional.Memory
{
    /// <summary>
    /// Garbage collector class helper.
    /// </summary>
    public static class vdMemory
    {
        /// <summary>
        /// This method calls the .NET garbage collector and waits for the pending finalizers.
        /// </summary>
        public static void Collect()
        {
            // Finalizers run only after a collection has queued them, so the wait must follow
            // Collect.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
    }
}
