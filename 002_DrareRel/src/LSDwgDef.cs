using System;

namespace DrareRel
{
    /// <summary>
    /// A long-section drawing definition (KXSettings.mLDTLSDwgDef). The LDT module is not in this part, so it holds no fields yet.
    /// </summary>
    [Serializable()]
    public class LSDwgDef
    {
        public LSDwgDef()
        {
        }
    }
}
