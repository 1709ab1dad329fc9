/*
 * Holds a mesh as a vertex list plus a flat face list in which each face takes five entries: four
 * 1-based vertex indices, then one trailing entry. The sign of an index carries edge visibility:
 * hideEdges makes indices negative, and ClearVerticies makes an edge visible by taking the
 * absolute value. Triangles are stored as quads with the third index repeated, so the five-entry
 * stride holds for every face. Merge appends geometry and offsets the incoming indices by the
 * current vertex count. ClearVerticies rebuilds both lists with duplicate points merged and
 * collapsed faces dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiviTro.Geometry;
namespace MiviTro.Geometry.GpcWrapper
{
    public class ClippingPolyFace : MiviTro.Serialize.BaseObject
    {
        public Vertexes vertices;
        public Int32Array facelist;

        public ClippingPolyFace()
        {
            vertices = new Vertexes();
            facelist = new Int32Array();
        }
        /// <summary>
        /// The copy gets its own lists filled from this instance, and only the copy's vertex list
        /// is passed to transform.Transform.
        /// </summary>
        public ClippingPolyFace GetTransformCopy(Matrix transform)
        {
            ClippingPolyFace pf = new ClippingPolyFace();
            pf.vertices.AddRange(vertices);
            pf.facelist.AddRange(facelist);
            transform.Transform(pf.vertices);
            return pf;
        }
        public void Merge(gTriangles with, bool hideEdges)
        {
            // New indices start after the existing vertices. With 4 vertices and hideEdges true,
            // the first triangle adds -5, -6, -7, -7, then -1.
            int i = vertices.Count;
            int sign = hideEdges ? -1 : 1;
            foreach (gTriangle tri in with)
            {
                vertices.Add(tri.P1);
                vertices.Add(tri.P2);
                vertices.Add(tri.P3);
                facelist.AddItem((1 + i) * sign);
                facelist.AddItem((2 + i) * sign);
                facelist.AddItem((3 + i) * sign);
                // The third index is repeated to fill the fourth slot, giving a degenerate quad.
                facelist.AddItem((3 + i) * sign);

                i += 3;
                // The trailing entry is always -1 here and is never signed.
                facelist.AddItem(-1);
            }
        }

        public void Merge(ClippingPolyFace with, bool hideEdges)
        {
            int i = vertices.Count;
            int sign = hideEdges ? -1 : 1;
            // The stride of 5 follows the face layout. Math.Abs drops the incoming sign and this
            // call's sign replaces it. For example, with 10 existing vertices and hideEdges true,
            // an incoming -3 becomes -13, and with hideEdges false it becomes 13.
            for (int p = 0; p < with.facelist.Count; p += 5)
            {
                for (int j = 0; j < 4; j++)
                {
                    facelist.AddItem((Math.Abs(with.facelist[p + j]) + i) * sign);
                }
                // The trailing entry is copied as is, with no offset or sign change.
                facelist.AddItem(with.facelist[p + 4]);
            }
            vertices.AddRange(with.vertices);
        }
        /// <summary>
        /// Clears the double vertexes, and makes visible all edges of the faces
        /// which are found in the visibleEdges list provided.
        /// </summary>
        /// <param name="visibleEdges">list of edges to keep visible</param>
        public void ClearVerticies(MiviTro.Generics.vdArray<gPoints> visibleEdges)
        {
            int neg = -1;
            int index;
            int pos;
            gPoint gpi;
            int resultIndex = 0;
            int k = 0;
            int p = 0;
            gPoints newVertexList = new gPoints();
            Int32Array newFacelist = new Int32Array();
            gPoint[] gpis;
            int[] indisses;

            // Keeps the first point of each group that is equal under
            // Globals.DefaultPointEquality. Each point is searched linearly, so this pass is
            // quadratic in the vertex count.
            foreach (gPoint gp in vertices)
            {
                index = newVertexList.FindItem(gp, Globals.DefaultPointEquality);
                if (index < 0)
                { //not a double
                    newVertexList.Add(gp);
                }
            }
            gpis = new gPoint[4];
            indisses = new int[4];
            for (int i = 0; i < facelist.Count; i += 5)
            {
                p = i;
                for (p = i; p < i + 4; p++)
                {
                    index = facelist[p];
                    pos = Math.Abs(index);
                    // An index beyond the vertex list ends the method at once. Because the lists
                    // are replaced only at the end, the object then stays exactly as it was.
                    if (pos > vertices.Count)
                        return;
                    gpi = vertices[pos - 1];
                    resultIndex = newVertexList.FindItem(gpi, Globals.DefaultPointEquality);
                    // A point not found in the deduplicated list also ends the method without
                    // changing anything.
                    if (resultIndex < 0)
                        return;
                    gpis[p - i] = new gPoint(gpi);
                    // Turns FindItem's 0-based result back into a 1-based index and restores the
                    // original sign. For example, an entry of -7 whose point sits at position 2
                    // becomes -3.
                    resultIndex++;
                    resultIndex *= index < 0 ? -1 : 1;
                    indisses[p - i] = resultIndex;
                }
                // A face is kept only if neither pairing collapses it: (0 equals 1 and 2 equals 3)
                // drops it, and so does (0 equals 3 and 1 equals 2). A repeated-third-index
                // triangle a,b,c,c survives as long as a differs from b and from c.
                if (!gpis[0].AreEqual(gpis[1], Globals.DefaultPointEquality) || !gpis[2].AreEqual(gpis[3], Globals.DefaultPointEquality))
                {
                    if (!gpis[0].AreEqual(gpis[3], Globals.DefaultPointEquality) || !gpis[1].AreEqual(gpis[2], Globals.DefaultPointEquality))
                    {
                        bool fl1 = false;
                        bool fl2 = false;
                        bool fl3 = false;
                        bool fl4 = false;

                        // An edge becomes visible if any path reports it through FindEdge. The
                        // loop stops once all four edges are found. With null visibleEdges every
                        // index keeps its sign.
                        if (visibleEdges != null)
                        {
                            foreach (gPoints path in visibleEdges)
                            {
                                if (path.FindEdge(newVertexList[Math.Abs(indisses[0]) - 1], newVertexList[Math.Abs(indisses[1]) - 1]) >= 0)
                                {
                                    fl1 = true;
                                }
                                if (path.FindEdge(newVertexList[Math.Abs(indisses[1]) - 1], newVertexList[Math.Abs(indisses[2]) - 1]) >= 0)
                                {
                                    fl2 = true;
                                }
                                if (path.FindEdge(newVertexList[Math.Abs(indisses[2]) - 1], newVertexList[Math.Abs(indisses[3]) - 1]) >= 0)
                                {
                                    fl3 = true;
                                }
                                if (path.FindEdge(newVertexList[Math.Abs(indisses[3]) - 1], newVertexList[Math.Abs(indisses[0]) - 1]) >= 0)
                                {
                                    fl4 = true;
                                }
                                if (fl1 && fl2 && fl3 && fl4)
                                {
                                    break;
                                }
                            }
                        }
                        // A found edge forces a positive index on its first vertex; otherwise the
                        // sign from the source face is kept.
                        if (fl1)
                            newFacelist.AddItem(Math.Abs(indisses[0]));
                        else
                            newFacelist.AddItem(indisses[0]);

                        if (fl2)
                            newFacelist.AddItem(Math.Abs(indisses[1]));
                        else
                            newFacelist.AddItem(indisses[1]);

                        if (fl3)
                            newFacelist.AddItem(Math.Abs(indisses[2]));
                        else
                            newFacelist.AddItem(indisses[2]);

                        if (fl4)
                            newFacelist.AddItem(Math.Abs(indisses[3]));
                        else
                            newFacelist.AddItem(indisses[3]);
                        // The trailing entry of the source face is carried over unchanged.
                        neg = facelist[i + 4];
                        newFacelist.AddItem(neg);

                    }
                }
            }

            // Reached only after every face has passed, so both lists are swapped together.
            vertices = new Vertexes();
            facelist = new Int32Array();
            foreach (gPoint gp in newVertexList)
                vertices.Add(gp);
            facelist = newFacelist;
        }
    }
}
