// Stand-in: the core of the CAD component is not in the commit; a plain dialog listing a collection's items.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MiviTro.Generics
{
    public class vdCollectionEditor : Form
    {
        public vdCollectionEditor(IvdValueTypeCollection collection, bool sorted) : this((IEnumerable)collection, sorted) { }
        public vdCollectionEditor(IEnumerable collection, bool sorted)
        {
            ListBox list = new ListBox { Dock = DockStyle.Fill, Sorted = sorted };
            List<string> items = new List<string>();
            foreach (object o in collection) list.Items.Add(o == null ? "" : o.ToString());
            Controls.Add(list);
            Text = "Collection";
        }
    }
}
