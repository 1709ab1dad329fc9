// Stand-in: the core of the CAD component is not in the commit; a plain dialog listing a collection's items.
using System.Collections;
using System.Windows.Forms;

namespace MiviTro.Generics
{
    public partial class vdCollectionEditor : Form
    {
        readonly IEnumerable mCollection;
        readonly ListBox mList;
        public vdCollectionEditor(IvdValueTypeCollection collection, bool sorted) : this((IEnumerable)collection, sorted) { }
        public vdCollectionEditor(IEnumerable collection, bool sorted)
        {
            mCollection = collection;
            mList = new ListBox { Location = new System.Drawing.Point(0, 0), Size = ClientSize, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Sorted = sorted };
            Controls.Add(mList);
            Text = "Collection";
            ReFill();
            OnInitialize();
        }
        /// <summary>Lists the collection's items again.</summary>
        public void ReFill()
        {
            mList.Items.Clear();
            if (mCollection != null) foreach (object o in mCollection) mList.Items.Add(o == null ? "" : o.ToString());
        }
        /// <summary>Called once the dialog has its list; derived editors add their controls here.</summary>
        public virtual void OnInitialize() { }
    }
}
