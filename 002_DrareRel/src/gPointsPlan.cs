using System;

namespace DrareRel
{
    /// <summary>
    /// A plan points row (KXSettings.mLDTPointsPlan). The LDT module is not in this part, so it holds no fields yet.
    /// </summary>
    [Serializable()]
    public class gPointsPlan
    {
        public gPointsPlan()
        {
        }
    }
}
