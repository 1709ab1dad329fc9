using System;
using System.Collections.Generic;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Holds the block set-up rows (KXDwgDetails1: data blocks, ASD blocks, RL charts) of every
    /// type in one static list, the list that KXSettings saves as mDwgDetails1s. V1 names the block,
    /// V2 the setting, and data cells keep "Data" in V2 with row and column in V3 and V4.
    /// </summary>
    public static class DwgDetails1
    {
        static List<KXDwgDetails1> mLst = new List<KXDwgDetails1>();

        public static List<KXDwgDetails1> GetList()
        {
            return mLst;
        }

        public static void LoadList(List<KXDwgDetails1> xLst)
        {
            AddRange(xLst, true);
        }

        public static void AddRange(List<KXDwgDetails1> xEntity, bool xClr = false)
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
        /// Appends the row. SaveAll4 also writes the whole settings file, which a batch of adds
        /// asks for on its last row.
        /// </summary>
        public static void AddSingle(KXDwgDetails1 xEntity, bool SaveAll4 = false)
        {
            try
            {
                mLst.Add(xEntity);
                if (SaveAll4) { KXFunctions.xSaveSettings(); }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The rows of one type, as the stored objects.
        /// </summary>
        public static List<KXDwgDetails1> GetListType(int xTypeNo)
        {
            try
            {
                return mLst.FindAll(p => p.xType == xTypeNo);
            }
            catch (Exception) { return new List<KXDwgDetails1>(); }
        }

        private static void xDel(Predicate<KXDwgDetails1> xMatch)
        {
            try
            {
                mLst.RemoveAll(xMatch);
            }
            catch (Exception) { }
        }

        public static void DelByTypeItem(int xTypeNo, string xItem)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem);
        }

        public static void DelByTypeItemV1(int xTypeNo, string xItem, string xV1)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1);
        }

        /// <summary>
        /// Removes the settings of block xV1 but keeps its data cells (V2 "Data").
        /// </summary>
        public static void DelByTypeDBMisc(int xTypeNo, string xItem, string xV1)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1 && p.V2 != "Data");
        }

        /// <summary>
        /// Removes one row of cells (V3) of a block.
        /// </summary>
        public static void DelByTypeItemV1V2V3(int xTypeNo, string xItem, string xV1, string xV2, string xV3)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1 && p.V2 == xV2 && p.V3 == xV3);
        }

        /// <summary>
        /// Removes one column of cells (V4) of a block.
        /// </summary>
        public static void DelByTypeItemV1V2_V4(int xTypeNo, string xItem, string xV1, string xV2, string xV4)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1 && p.V2 == xV2 && p.V4 == xV4);
        }

        public static void DelByTypeItemV1V2V3V4(int xTypeNo, string xItem, string xV1, string xV2, string xV3, string xV4)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1 && p.V2 == xV2 && p.V3 == xV3 && p.V4 == xV4);
        }

        /// <summary>
        /// Removes the cell at row xV3 and column xV4 of block xV1, whatever its V2.
        /// </summary>
        public static void DelByTypeItemV1_V3V4(int xTypeNo, string xItem, string xV1, string xV3, string xV4)
        {
            xDel(p => p.xType == xTypeNo && p.xItem == xItem && p.V1 == xV1 && p.V3 == xV3 && p.V4 == xV4);
        }
    }
}
