/*
 * Makes the vdBlocks name dictionary ignore case: equality ignores case and hashing lowercases, so
 * "Door" and "DOOR" hit the same key.
 */
using System.Collections.Generic;

namespace MiviTro.Professional.vdCollections
{
    class vdStringEqualityComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            return string.Compare(x, y, true) == 0;
        }

        public int GetHashCode(string obj)
        {
            return obj.ToLower().GetHashCode();
        }
    }
}
