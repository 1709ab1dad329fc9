/*
 * Keeps a static, in-memory list of KXCustomRep entries that form a two-level hierarchy: groups
 * with 3-character IDs, and members whose 6-character IDs begin with their group's ID. SeqNo sets
 * the order among siblings. The Add, Delete and Load methods change the list, and the xPop methods
 * rebuild TreeView or ComboBox contents from it. UpOrDown renumbers and swaps SeqNo values, then
 * repopulates the tree, so node keys must stay equal to the entry IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
	public class KXCustomReps
	{
		/// <summary>
		/// Shared by every caller. After LoadList it is the caller's own list object, not a copy.
		/// </summary>
		static List<KXCustomRep> mLst=new List<KXCustomRep>();

		public static void xPopTV(TreeView TV)
		{
			try
			{
				TV.Nodes.Clear();

				List<KXCustomRep> xLst3 = mLst.FindAll(p => p.ID.Length == 3).OrderBy(p => p.SeqNo).ToList();

				// 3 Level Order

				List<KXCustomRep> xLst6 = new List<KXCustomRep>(); 

				for (int i = 0; i < xLst3.Count; i++)
				{
					// Nodes are keyed by ID so that UpOrDown and xSelectTVNode can find them again
					// by TV.Nodes[id].
					TreeNode xnode3 = TV.Nodes.Add(xLst3[i].ID, xLst3[i].xName);

					xLst6 = mLst.FindAll(p => p.ID.Length==6 && p.ID.Substring(0, 3) == xLst3[i].ID).OrderBy(p => p.SeqNo).ToList();

					for (int j = 0; j < xLst6.Count; j++)
					{
						string xData=xLst6[j].xCommandData;

						// For the Area, Length and Gr Area commands, the stored data is an ID and
						// is replaced by a field of the entry it points to. If a lookup throws,
						// the catch shows a message and keeps the nodes already added.
						if(xLst6[j].xCommand=="Area")
						{
							xData = KXAreaDefns.GetById(xData).Tb1;
						}
						else if(xLst6[j].xCommand=="Length")
						{
							xData = KXLengthDefs.GetByID(xData).Tb1;
						}
						else if(xLst6[j].xCommand=="Gr Area")
						{
							xData=KXGrpAreas.GetByID(xData).xItemId;
						}

						// For example, "Width : Length : 12" (name, command, resolved data).
						string xName=xLst6[j].xName + " : "+xLst6[j].xCommand + " : "+xData;

						xnode3.Nodes.Add(xLst6[j].ID, xName);
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		public static void xPopCmb(ComboBox Cmb)
		{
			try
			{
				Cmb.Items.Clear();

				List<KXCustomRep> xLst3 = mLst.FindAll(p => p.ID.Length == 3).OrderBy(p => p.SeqNo).ToList();

				for (int i = 0; i < xLst3.Count; i++)
				{
					Cmb.Items.Add(xLst3[i].xName);
				}
			}
			catch (Exception) { }
		}
		public static void xPopTVNode(TreeNode xNode)
		{
			try
			{
				xNode.Nodes.Clear();

				List<KXCustomRep> xLst3 = mLst.FindAll(p => p.ID.Length == 3).OrderBy(p => p.SeqNo).ToList();

				// 3 Level Order

				for (int i = 0; i < xLst3.Count; i++)
				{
					xNode.Nodes.Add(xLst3[i].xName);
				}
			}
			catch (Exception) { }
		}
		static string xGetNewID3()
		{
			try
			{
				List<KXCustomRep> xLst = mLst.FindAll(p => p.ID.Length == 3).OrderByDescending(p => p.ID).ToList();
				if (xLst.Count == 0) return "101";


				// Sorted by numeric value, so "101" and "102" give "103". A non-numeric ID throws
				// and yields "-".
				xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.ID)).ToList();

				return Convert.ToString(Convert.ToInt32(xLst[0].ID) + 1);
			}
			catch
			{
				return "-";
			}
		}
		static string xGetNewID6(string xID3)
		{
			try
			{
				List<KXCustomRep> xLst = mLst.FindAll(p => p.ID.Length == 6 && p.ID.Substring(0,3)==xID3).OrderByDescending(p => p.ID).ToList();

				// The first member of group "102" gets "102101". Later IDs come from the highest
				// existing ID + 1, so "102103" gives "102104"; string order matches numeric order
				// here because all IDs have 6 digits.
				if(xLst.Count == 0) return xID3 + "101";

				int zX = (Convert.ToInt32(xLst[0].ID) + 1);

				return zX.ToString();
			}
			catch
			{
				return "-";
			}
		}
		static int xGetNewSeqNo()
		{
			try
			{
				if (mLst.Count == 0) return 1;

				// Takes the maximum over the whole list, not per group, so every new entry sorts
				// after all existing ones.
				return mLst.Select(p => p.SeqNo).Max() + 1;
			}
			catch
			{
				return 0;
			}
		}
		public static List<string> GetListNames()
		{
			try
			{
				return mLst.FindAll(p => p.ID.Length == 3).Select(p => p.xName).ToList();
			}
			catch (Exception)
			{
				return new List<string>();
			}
		}
		public static KXCustomRep GetById(string xId)
		{
			try
			{
				// Only groups can match. Find returns null when there is no match.
				return mLst.Find(p => p.ID.Length==3 && p.ID == xId);
			}
			catch (Exception)
			{
				return new KXCustomRep();
			}
		}
		public static List<KXCustomRep> GetList6(string ID3)
		{
			try
			{
				return mLst.FindAll(p => p.ID.Length==6 && p.ID.Substring(0, 3) == ID3).OrderBy(p => p.SeqNo).ToList();
			}
			catch (Exception)
			{
				return new List<KXCustomRep>();
			}
		}
		public static List<KXCustomRep> GetList3()
		{
			try
			{
				return mLst.FindAll(p => p.ID.Length == 3).OrderBy(p => p.SeqNo).ToList();
			}
			catch (Exception)
			{
				return new List<KXCustomRep>();
			}
		}
		public static List<KXCustomRep> GetList()
		{
			try
			{
				// Returns the live list, so changes the caller makes change the store.
				return mLst;
			}
			catch (Exception)
			{
				return new List<KXCustomRep>();
			}
		}
		public static bool GetID(string xName, out string xID)
		{
			xID = "";

			try
			{
				// Matches by name at either level and takes the first hit.
				KXCustomRep xRep = mLst.Find(p => p.xName == xName);

				if (xRep == null) return false;

				xID = xRep.ID;
				return true;
			}
			catch
			{
				return false;
			}
		}
		public static void Delete(string ID3)
		{
			try
			{
				// The prefix test also matches the group's own 3-character ID, so the group and
				// all its members are removed together.
				mLst.RemoveAll(p => p.ID.Substring(0, 3) == ID3);
			}
			catch (Exception) { }
		}
		public static void DeleteMember(string ID6)
		{
			try
			{
				mLst.RemoveAll(p => p.ID == ID6);
			}
			catch (Exception) { }
		}
		public static void Add(KXCustomRep xNew)
		{
			try
			{
				mLst.Add(xNew);
			}
			catch (Exception) { }
		}
		public static void Add3(string xName)
		{
			try
			{
				// A name already used at either level makes this a no-op. Add6 has no such check.
				if (mLst.Find(p=>p.xName==xName) != null) return;

				int xSeqNo = xGetNewSeqNo();

				string xID = xGetNewID3();

				mLst.Add(new KXCustomRep("-", "-", "-", "-", xName, xID, xSeqNo));
			}
			catch (Exception) { }
		}
		public static void Add6(string ID3,string xColName, string xType, string xData)
		{
			try
			{

				int xSeqNo = xGetNewSeqNo();

				string xID = xGetNewID6(ID3);

				mLst.Add(new KXCustomRep("-","-",xData,xType, xColName, xID, xSeqNo));
			}
			catch (Exception) { }
		}

		public static void LoadList(List<KXCustomRep> xLst)
		{
			try
			{
				 mLst = xLst;
			}
			catch { }
		}
		public static void AddRange(List<KXCustomRep> xLst,bool xClear)
		{
			try
			{
				if(xClear) mLst.Clear();
				mLst.AddRange(xLst);
			}
			catch { }
		}
		public static void Clear()
		{
			try
			{
				mLst.Clear();
			}
			catch { }
		}
		public static void UpOrDown(TreeView TV,bool MoveUp)
		{
			try
			{
				if (TV.SelectedNode == null) return;

				string xID = TV.SelectedNode.Name;

				List<KXCustomRep> xLst = new List<KXCustomRep>();

				// At Level3
				if(xID.Length == 6)
				{
					// The siblings are the members of the selected node's group, or all groups
					// when a group is selected.
					xLst = mLst.FindAll(p => p.ID.Length == 6 && p.ID.Substring(0, 3) == xID.Substring(0, 3));
				}
				else
				{
					xLst = mLst.FindAll(p => p.ID.Length==3);
				}

				if (xLst.Count < 2) return;

				// Arrange ,SeqNo
				xLst = xLst.OrderBy(p => Convert.ToInt32(p.SeqNo)).ToList();

				// Renumbers the siblings 0..n-1 in their current order, for example SeqNos 5, 9
				// and 12 become 0, 1 and 2; this writes into the shared entries.
				for (int i = 0; i < xLst.Count; i++)
				{
					xLst[i].SeqNo = i;
				}

				xLst = xLst.OrderBy(p => Convert.ToInt32(p.SeqNo)).ToList();

				// Reversing makes "previous" mean the next entry below, so moving down uses the
				// same swap as moving up.
				if (!MoveUp) xLst.Reverse();

				// The entry is already at the top (or bottom when moving down), so nothing
				// changes.
				if (xLst[0].ID== xID) return;

				for (int i = 1; i < xLst.Count; i++)
				{
					if (xLst[i].ID == xID)
					{
						// Swaps SeqNo with the neighbour. With 0, 1 and 2, moving the third entry
						// up gives it 1 and gives the second entry 2.
						int xS = xLst[i].SeqNo;
						xLst[i].SeqNo = xLst[i - 1].SeqNo;
						xLst[i-1].SeqNo = xS;
					}
				}

				// Rebuilds the tree from the new order, then reselects the moved entry by its ID
				// key.
				xPopTV(TV);

				// 3 level
				if (xID.Length == 3)
				{
					TV.SelectedNode=TV.Nodes[xID];
				}

				// Member
				if (xID.Length == 6)
				{
					TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
				}
				TV.SelectedNode.Expand();
			}
			catch { }
		}
		public static void xSelectTVNode(TreeView TV,string xName)
		{
			try
			{
				KXCustomRep item3 = mLst.Find(p => p.ID.Length==3 && p.xName == xName);

				if (item3 == null) return;

				TV.SelectedNode = TV.Nodes[item3.ID];

				TV.SelectedNode.Expand();
			}
			catch (Exception) { }
		}

	}
}
