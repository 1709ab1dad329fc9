// Stand-in: the core of the CAD component is not in the commit. The IFC objects that the slice's
// collections (vdIFCBuildingStoreys.cs, vdIFCProducts.cs) hold: names, flags and their products,
// nothing read from or written to an IFC file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace vdIFC
{
    public interface IvdIFCBaseObject { }
    public interface IvdIFCBuildingStoreys { }
    public interface IvdIFCSites { }
    public interface IvdIFCBuilding { }
    public interface IvdIFCProducts { }
    /// <summary>An object that belongs to an IFC document.</summary>
    public interface IIFCDocument { vdIFCDocument IFCDocument { get; } }
    public interface IIFCGlobalId { string IFCGlobalId { get; } }
    public interface ISetIFCGlobalId { void SetIFCGlobalId(string globalid); }

    /// <summary>The base of the IFC objects and collections: the IFC document they are in.</summary>
    [Serializable]
    public abstract partial class vdIFCBaseObject : vdBaseObject, IIFCDocument, IClonable, ICloneable
    {
        [Browsable(false)]
        public vdIFCDocument IFCDocument { get; private set; }
        internal virtual bool SetIFCDocument(vdIFCDocument ifcdocument)
        {
            if (ifcdocument == null) return false;
            IFCDocument = ifcdocument;
            return true;
        }
        public abstract object Clone();
    }

    /// <summary>The IFC objects of a document, found by their global id.</summary>
    public partial class vdIFCDocument
    {
        readonly Dictionary<string, object> mGlobalIds = new Dictionary<string, object>();
        public void AddToGlobalIdTable(IIFCGlobalId obj) { if (obj != null) mGlobalIds[obj.IFCGlobalId] = obj; }
    }

    /// <summary>A named IFC object holding a visible and a deleted flag.</summary>
    [Serializable]
    public abstract partial class vdIFCNamedObject : vdIFCBaseObject, INamedObject, MiviTro.Serialize.IvdDeleted
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public bool Deleted { get; set; }
        public bool Visible { get; set; } = true;
        protected T CopyTo<T>(T res) where T : vdIFCNamedObject { res.Name = Name; res.Description = Description; res.Visible = Visible; return res; }
        public override string ToString() { return Name; }
    }

    /// <summary>A building storey: the products placed on it.</summary>
    [Serializable]
    public partial class vdIFCBuildingStorey : vdIFCNamedObject, MiviTro.Professional.UndoRedo.IUpdate
    {
        public vdIFCProducts Products { get; private set; } = new vdIFCProducts();
        public override object Clone() { vdIFCBuildingStorey s = CopyTo(new vdIFCBuildingStorey()); s.Products = (vdIFCProducts)Products.Clone(); return s; }
        public Box GetBoundingBox()
        {
            Box b = new Box();
            if (Deleted || !Visible) return b;
            foreach (vdIFCProduct p in GetAllEntities(true)) b.AddBox(p.BoundingBox);
            return b;
        }
        public void Update() { for (int i = 0; i < Products.Count; i++) if (Products[i] != null) Products[i].Update(); }
        public void Transformby(Matrix mat) { for (int i = 0; i < Products.Count; i++) if (Products[i] != null) Products[i].Transformby(mat); }
        internal void GetAllEntities(vdEntities ents, bool checkVisibility)
        {
            if (checkVisibility && (Deleted || !Visible)) return;
            for (int i = 0; i < Products.Count; i++)
            {
                vdIFCProduct p = Products[i];
                if (p != null && (!checkVisibility || p.IsVisible())) ents.AddItem(p);
            }
        }
        public vdEntities GetAllEntities(bool checkVisibility) { vdEntities e = new vdEntities(); GetAllEntities(e, checkVisibility); return e; }
        internal override bool SetIFCDocument(vdIFCDocument ifcdocument)
        {
            if (!base.SetIFCDocument(ifcdocument)) return false;
            Products.SetIFCDocument(ifcdocument);
            return true;
        }
    }

    /// <summary>A site: the buildings on it.</summary>
    [Serializable]
    public partial class vdIFCSite : vdIFCNamedObject
    {
        public List<vdIFCBuilding> Buildings { get; private set; } = new List<vdIFCBuilding>();
        public override object Clone()
        {
            vdIFCSite s = CopyTo(new vdIFCSite());
            foreach (vdIFCBuilding b in Buildings) s.Buildings.Add((vdIFCBuilding)b.Clone());
            return s;
        }
        internal override bool SetIFCDocument(vdIFCDocument ifcdocument)
        {
            if (!base.SetIFCDocument(ifcdocument)) return false;
            foreach (vdIFCBuilding b in Buildings) b.SetIFCDocument(ifcdocument);
            return true;
        }
    }

    /// <summary>The user property sets of an IFC object.</summary>
    [Serializable]
    public partial class vdIFCPropertiesGroup : vdIFCBaseObject
    {
        public Dictionary<string, string> Properties { get; private set; } = new Dictionary<string, string>();
        public override object Clone() { vdIFCPropertiesGroup g = new vdIFCPropertiesGroup(); g.Properties = new Dictionary<string, string>(Properties); return g; }
    }

    /// <summary>A postal address.</summary>
    [Serializable]
    public partial class vdAddress : ICloneable
    {
        public string AddressLines = "";
        public object Clone() { return MemberwiseClone(); }
        public override string ToString() { return AddressLines; }
    }

    /// <summary>A figure that is an IFC product (a wall, a slab…).</summary>
    [Serializable]
    public abstract partial class vdIFCProduct : vdFigure
    {
        [Browsable(false)]
        public vdIFCDocument IFCDocument { get; private set; }
        internal virtual bool SetIFCDocument(vdIFCDocument ifcdocument)
        {
            if (ifcdocument == null) return false;
            IFCDocument = ifcdocument;
            return true;
        }
    }
}

namespace MiviTro.Professional.vdObjects
{
    /// <summary>An object that makes a copy of itself.</summary>
    public interface IClonable { object Clone(); }
}

namespace GeometryGym.Ifc
{
    /// <summary>Stand-in for the one call of the IFC library (no package serves it): the IFC global id.</summary>
    public static partial class ParserIfc
    {
        const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";
        /// <summary>The 128 bits of the guid (in its written order) as 22 characters of base 64, the first holding the top 2 bits.</summary>
        public static string EncodeGuid(Guid guid)
        {
            byte[] b = guid.ToByteArray();
            byte[] v = { b[3], b[2], b[1], b[0], b[5], b[4], b[7], b[6], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15] };
            char[] r = new char[22];
            for (int i = 0; i < 22; i++)
            {
                int bit = i == 0 ? 0 : 2 + (i - 1) * 6, n = i == 0 ? 2 : 6, d = 0;
                for (int k = 0; k < n; k++, bit++) d = d << 1 | (v[bit >> 3] >> (7 - (bit & 7)) & 1);
                r[i] = Digits[d];
            }
            return new string(r);
        }
    }
}
