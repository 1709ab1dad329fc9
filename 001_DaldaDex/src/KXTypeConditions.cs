/*
 * Keeps type conditions in one static list that the methods here add to, remove from by type
 * number or clear, and these methods change only the in-memory list. The two PopInRev methods
 * drive list boxes: one selects the condition names for a type, and the other stores the selected
 * type in CQBVar.KX.TypeNo and lists the chainages where KXTypeAssigns has that type.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class KXTypeConditions
    {
        private static List<KXTypeCondition> mLst = new List<KXTypeCondition>();

        public static List<KXTypeCondition> GetList()
        {
            try
            {
                // Returns the stored list itself, so changes made through the returned list affect
                // the stored conditions.
                return mLst;
            }
            catch (Exception)
            {
                return new List<KXTypeCondition>();
            }

        }

        public static void xAdd(KXTypeCondition xTemp, bool xSer = true)
        {
            try
            {
                mLst.Add(xTemp);
            }
            catch { }
        }

        public static void AddRange(List<KXTypeCondition> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr) mLst.Clear();
                mLst.AddRange(xEntity);
            }
            catch (Exception)
            {
            }
        }

        public static void Add(KXTypeCondition xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch (Exception)
            {
            }
        }

        public static void xDelete(Int16 xTypeNo, bool xSer = true)
        {
            try
            {
                mLst.RemoveAll(p => p.TypeNo == xTypeNo);
            }
            catch (Exception)
            {
            }
        }

        public static void Clear()
        {
            try
            {
                mLst.Clear();
            }
            catch (Exception)
            {
            }
        }

        public static void PopInRev(ListBox lstCondition, Int16 xTypeNo)
        {
            try
            {
                var xCondNames = mLst.FindAll(p => p.TypeNo == xTypeNo).Select(p => p.ConditionName).ToList();
                for (int i = 0; i < xCondNames.Count; i++)
                {
                    // Setting Text on a ListBox selects an existing item with exactly that text
                    // rather than adding one, so this loop only changes the selection.
                    lstCondition.Text = xCondNames[i];
                }
            }
            catch (Exception) { }
        }
        public static void PopInRev(ListBox lstEvalCondChainages, ListBox lstEvalCondTypeNames)
        {
            try
            {
                // The box is cleared before the checks below, so it stays empty when no type is
                // selected or the name is unknown.
                lstEvalCondChainages.Items.Clear();
                if (lstEvalCondTypeNames.SelectedIndex == -1) return;
                Int16 xNo = 0;
                if (!KXTypes.GetIdFromName(lstEvalCondTypeNames.Text, out xNo)) return;
                CQBVar.KX.TypeNo = xNo;
                // Distinct keeps each chainage once, in the order its first entry appears, without
                // sorting.
                var xCh = KXTypeAssigns.GetList().FindAll(p => p.TypeNo == xNo).Select(p => p.CH).Distinct().ToList();
                for (int i = 0; i < xCh.Count; i++)
                {
                    lstEvalCondChainages.Items.Add(xCh[i].ToString());
                }
            }
            catch (Exception) { }
        }

    }
}
