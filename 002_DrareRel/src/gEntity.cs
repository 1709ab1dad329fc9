using System;

namespace DrareRel
{
    /// <summary>
    /// An LDT entity row (KXSettings.mLDTEntitys). The LDT module is not in this part, so it holds no fields yet.
    /// </summary>
    [Serializable()]
    public class gEntity
    {
        public gEntity()
        {
        }
    }
}
