namespace DaldaDex
{
    /// <summary>
    /// Constants shared by the report code.
    /// </summary>
    public static class KXGPar
    {
        /// <summary>
        /// The layouts of gReportGen.AreaDetails, as its xASDType.
        /// </summary>
        public static class SecDetails
        {
            public const int Main = 0;
            public const int DetailsA = 1;
            public const int DetailsB = 2;
        }
    }
}
