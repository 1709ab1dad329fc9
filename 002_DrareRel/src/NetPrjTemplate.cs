/*
 * Pairs a project name with a template name, both defaulting to "-".
 */
namespace DrareRel
{
    public class NetPrjTemplate
    {

        #region Class Properties


        public string xPrjName = "-";
        public string xTemplate = "-";
        #endregion
    }
}
