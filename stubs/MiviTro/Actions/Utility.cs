// Stand-in: the core of the CAD component is not in the commit. Its helper that asks the user for
// points, distances and windows through actions; this stand-in runs no user actions.
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;

namespace MiviTro.Professional.ActionUtility
{
    /// <summary>Asks the user for input; the stand-in runs no user actions, so every request is cancelled (null).</summary>
    public partial class Utility
    {
        public object getUserDist(gPoint from) { return null; }
        public object getUserAngle(gPoint from) { return null; }
        public object getUserPoint() { return null; }
        public object getUserRefPoint(gPoint reference) { return null; }
        public object getUserRect(gPoint corner) { return null; }
        public MiviTro.Actions.StatusCode getUserRectViewCS(gPoint corner, out Box box) { box = null; return MiviTro.Actions.StatusCode.Cancel; }
        public MiviTro.Actions.StatusCode getUserStartWindowSelection(bool crossing, gPoint start, out vdSelection entities, out Box box) { entities = null; box = null; return MiviTro.Actions.StatusCode.Cancel; }
    }

}
