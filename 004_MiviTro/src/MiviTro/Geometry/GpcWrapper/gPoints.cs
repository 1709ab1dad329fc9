/*
 * Supports polygon clipping with a plain 2D vertex value, a set of triangle strips that can become
 * a ClippingPolyFace, and static wrappers that forward to vdgpcgeo.Clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiviTro.Geometry.GpcWrapper;

namespace MiviTro.Geometry.GpcWrapper
{
    struct ClippingVertex
    {
        public double X;
        public double Y;
        public ClippingVertex(double x, double y)
        {
            X = x;
            Y = y;
        }
        public override string ToString()
        {
            return "(" + X.ToString() + "," + Y.ToString() + ")";
        }
    }

    class Tristrip
    {
        public ClippingVertexList[] Strip = new ClippingVertexList[0];
        public int NofStrips;

        public ClippingPolyFace ToPolyface()
        {
            // Returns null when there are no strips. Only the first NofStrips entries of Strip are
            // read, whatever the array length.
            if (NofStrips == 0)
                return null;
            ClippingPolyFace pf = new ClippingPolyFace();
            pf = Strip[0].TristripToPolyFace();
            // Each later strip's indices are shifted by the vertex count before its vertices are
            // appended; appending first would add the strip's own vertices to the offset. For
            // example, with 6 vertices so far, an index of 2 becomes 8.
            for (int i = 1; i < NofStrips; i++)
            {
                ClippingPolyFace pf2 = Strip[i].TristripToPolyFace();
                foreach (int index in pf2.facelist)
                {
                    // Entries equal to -1 are copied without the offset.
                    if (index == -1)
                    {
                        pf.facelist.AddItem(index);
                    }
                    else
                    {
                        pf.facelist.AddItem(index + pf.vertices.Count);
                    }
                }
                pf.vertices.AddRange(pf2.vertices);
            }
            return pf;
        }
    }

    class ClippingWrapper
    {
        public static Tristrip PolygonToTristrip(ClippingPolygon polygon)
        {
            // Forwards directly; this class adds no checks of its own.
            return vdgpcgeo.Clip.convert_polygon_to_tristrip(polygon);
        }
        public static ClippingPolygon Clip(ClippingOperation operation, ClippingPolygon subject_polygon, ClippingPolygon clipp_polygon)
        {
            return vdgpcgeo.Clip.clip_polygon(operation, subject_polygon, clipp_polygon);
        }
    }
}
