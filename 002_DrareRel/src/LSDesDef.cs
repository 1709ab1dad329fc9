using System;

namespace DrareRel
{
    /// <summary>
    /// A long-section design definition (KXSettings.mLDTLSDesDef). The LDT module is not in this part, so it holds no fields yet.
    /// </summary>
    [Serializable()]
    public class LSDesDef
    {
        public LSDesDef()
        {
        }
    }
}
