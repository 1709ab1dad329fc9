using System;
using System.Collections.Generic;
using System.Linq;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Holds the drawing set-up rows (KXDwgDetails) of every type in one static list, the list
    /// that KXSettings saves as mDwgDetails. EntKey carries the item group in its first three
    /// digits (101 Linear, 114 Trim, 121 TTR, 122 Cut Widths ...), and several rows may share one
    /// EntKey. Keys come as numbers or as the tree-node text, so both forms are taken.
    /// </summary>
    public static class DwgDetails
    {
        static List<KXDwgDetails> mLst = new List<KXDwgDetails>();

        /// <summary>
        /// The V field that holds the display condition of each item group, as the drawing code
        /// reads it.
        /// </summary>
        static readonly Dictionary<string, int> mCondField = new Dictionary<string, int>
        {
            { "101", 5 }, { "102", 6 }, { "103", 11 }, { "104", 11 }, { "105", 14 }, { "121", 6 }
        };

        public static List<KXDwgDetails> GetList()
        {
            return mLst;
        }

        /// <summary>
        /// Replaces the list with xLst, as read from a set-up file.
        /// </summary>
        public static void LoadList(List<KXDwgDetails> xLst)
        {
            AddRange(xLst, true);
        }

        public static void AddRange(List<KXDwgDetails> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr) { mLst.Clear(); }
                if (xEntity != null) { mLst.AddRange(xEntity); }
            }
            catch (Exception) { }
        }

        public static void Clear()
        {
            mLst.Clear();
        }

        /// <summary>
        /// Appends without checks; callers delete the old rows first.
        /// </summary>
        public static void AddSingle(KXDwgDetails xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The rows of one type. The rows are the stored objects, so changes to them are kept.
        /// </summary>
        public static List<KXDwgDetails> GetListType(int xTypeNo)
        {
            try
            {
                return mLst.FindAll(p => p.xType == xTypeNo);
            }
            catch (Exception) { return new List<KXDwgDetails>(); }
        }

        /// <summary>
        /// Settings that belong to no type (scales, margins, graph, BTR frame): the first row with
        /// this item name, or null.
        /// </summary>
        public static KXDwgDetails GetNonTypeItem(string xItem)
        {
            try
            {
                return mLst.Find(p => p.xItem == xItem);
            }
            catch (Exception) { return null; }
        }

        public static List<KXDwgDetails> GetListByTypeEntKey(int xTypeNo, int xEntKey)
        {
            try
            {
                return mLst.FindAll(p => p.xType == xTypeNo && p.EntKey == xEntKey);
            }
            catch (Exception) { return new List<KXDwgDetails>(); }
        }

        public static List<KXDwgDetails> GetListByTypeEntKey(int xTypeNo, string xEntKey)
        {
            return GetListByTypeEntKey(xTypeNo, xToKey(xEntKey));
        }

        /// <summary>
        /// The first row of the type with this key, or null.
        /// </summary>
        public static KXDwgDetails GetByTypeEntKey(int xTypeNo, int xEntKey)
        {
            try
            {
                return mLst.Find(p => p.xType == xTypeNo && p.EntKey == xEntKey);
            }
            catch (Exception) { return null; }
        }

        public static KXDwgDetails GetByTypeEntKey(int xTypeNo, string xEntKey)
        {
            return GetByTypeEntKey(xTypeNo, xToKey(xEntKey));
        }

        public static void DelByTypeEntKey(int xTypeNo, int xEntKey)
        {
            try
            {
                mLst.RemoveAll(p => p.xType == xTypeNo && p.EntKey == xEntKey);
            }
            catch (Exception) { }
        }

        public static void DelByTypeEntKey(int xTypeNo, string xEntKey)
        {
            DelByTypeEntKey(xTypeNo, xToKey(xEntKey));
        }

        public static void DelSingle(int xTypeNo, int xEntKey)
        {
            DelByTypeEntKey(xTypeNo, xEntKey);
        }

        public static void DelSingle(int xTypeNo, string xEntKey)
        {
            DelByTypeEntKey(xTypeNo, xToKey(xEntKey));
        }

        /// <summary>
        /// Removes every row of the type whose key starts with the 3-digit group xKey3.
        /// </summary>
        public static void DelByTypeEntKey3(int xTypeNo, string xKey3)
        {
            try
            {
                mLst.RemoveAll(p => p.xType == xTypeNo && p.EntKey.ToString().StartsWith(xKey3));
            }
            catch (Exception) { }
        }

        public static void DelByGroup(int xTypeNo, int xKey3)
        {
            DelByTypeEntKey3(xTypeNo, xKey3.ToString());
        }

        public static void DelByGroup(int xTypeNo, string xKey3)
        {
            DelByTypeEntKey3(xTypeNo, xKey3);
        }

        public static void DelByTypeAndItem(int xTypeNo, string xItem)
        {
            try
            {
                mLst.RemoveAll(p => p.xType == xTypeNo && p.xItem == xItem);
            }
            catch (Exception) { }
        }

        public static void DelByTypeAndItemV1(int xTypeNo, string xItem, string xV1)
        {
            try
            {
                mLst.RemoveAll(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Colours saved as palette indices (zero or more) become ARGB, as in KXLevels.UpDateColor;
        /// the hatch colour is held in V8.
        /// </summary>
        public static void xUpDateColor()
        {
            try
            {
                foreach (KXDwgDetails xDD in mLst.FindAll(p => p.xItem == "Hatch"))
                {
                    int xColor;
                    if (int.TryParse(xDD.V8, out xColor) && xColor >= 0 && xColor <= short.MaxValue)
                    {
                        xDD.V8 = KXFunctions.xGetARGBColor(Convert.ToInt16(xColor)).ToString();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rows saved before display conditions existed hold no condition; they get "-", which
        /// the drawing code reads as "always".
        /// </summary>
        public static void xUpDateForCondition()
        {
            try
            {
                foreach (KXDwgDetails xDD in mLst)
                {
                    string xGr = xDD.EntKey.ToString();
                    xGr = xGr.Length >= 3 ? xGr.Substring(0, 3) : xGr;
                    int xField = xDD.xItem == "Hatch" ? 9 : (mCondField.ContainsKey(xGr) ? mCondField[xGr] : 0);
                    if (xField == 0) { continue; }
                    var xFI = typeof(KXDwgDetails).GetField("V" + xField);
                    if (string.IsNullOrEmpty((string)xFI.GetValue(xDD))) { xFI.SetValue(xDD, "-"); }
                }
            }
            catch (Exception) { }
        }

        private static int xToKey(string xKey)
        {
            int xId;
            return int.TryParse(xKey, out xId) ? xId : -1;
        }
    }
}
