/*
 * Turns indexed polygon lists into vertex buffers with per-face normals, and sorts line primitives
 * into buffers keyed by material binding, color kind and pen width. MeshBuffer walks an index list
 * in five-entry face records. For each face it gets a normal from utils.getnormal, tested against
 * the mesh midpoint, and flips normal and winding to match the renderer's front-face rule. It
 * spreads the result over as many VertexesBuffer objects as the vertex limit needs. Primitives
 * reads the render's current pen in OnPenStypeChanged and caches which buffer set and line buffer
 * DrawLine then writes into.
 */
using System;
using System.Collections.Generic;
using MiviTro.Geometry;
using MiviTro.Render;
using MiviTro.Generics;
using MiviTro.Render.DrawData;

namespace MiviTro.Render.DrawData
{
    internal class utils
    {
        /// <summary>
        /// Returns the unit normal of the triangle p1,p2,p3 via (p1-p2)x(p3-p2), plus 0 for a
        /// degenerate triangle, otherwise the sign of that normal against the vector from the
        /// mesh midpoint m to the face.
        /// </summary>
        public static int getnormal(double p1x, double p1y, double p1z,
      double p2x,double p2y,double p2z,
      double p3x,double p3y,double p3z,
      double mx,double my,double mz,
      out double x,out double y,out double z)
        {
            double v1x,v1y,v1z,v2x,v2y,v2z;
            v1x=(p1x)-(p2x);v1y=(p1y)-(p2y);v1z=(p1z)-(p2z);
            v2x=(p3x)-(p2x);v2y=(p3y)-(p2y);v2z=(p3z)-(p2z);
            // Cross product of (p1-p2) and (p3-p2): for p1=(1,0,0), p2=(0,0,0), p3=(0,1,0) it
            // gives (0,0,1).
            x=(v1y*v2z)-(v2y*v1z);y=(v1z*v2x)-(v2z*v1x);z=(v1x*v2y)-(v1y*v2x);

            double lfLength= Math.Sqrt((x)*(x)+(y)*(y)+(z)*(z));
            x=x/lfLength;y=y/lfLength;z=z/lfLength;


            //here is the calculation to determine the face orientation
            double t1x, t1y, t1z, t2x, t2y, t2z;
            t1x = p1x - p2x;
            t1y = p1y - p2y;
            t1z = p1z - p2z;
            t2x = p3x - p2x;
            t2y = p3y - p2y;
            t2z = p3z - p2z;

            // The same cross product again, left unnormalized so the degeneracy test and the sign
            // test below use raw values.
            double nx = t1y * t2z - t2y * t1z;
            double ny = t1z * t2x - t2z * t1x;
            double nz = t1x * t2y - t1y * t2x;
            // flen is the squared length, never negative, and double.Epsilon is the smallest
            // positive double, so only an exact zero counts as degenerate.
            double flen = nx * nx + ny * ny + nz * nz;
            
            if (-double.Epsilon < flen && flen < double.Epsilon)
            {
                return 0;
            }
            else
            {
                // The cross product is dotted with the vector from the midpoint to p2; any point of
                // the face's plane gives the same sign. Negative means the normal faces the midpoint.
                if ((nx * (p2x - mx) + ny * (p2y - my) + nz * (p2z - mz)) * 0.5 < 0.0)
                    return -1;
                else
                    return 1;
            }
        }

    }


    /// <summary>
    /// All work happens in the constructor, which fills the buffer list once from the given indices
    /// and vertices.
    /// </summary>
    internal class MeshBuffer
    {
        Int32Array indices;
        gPoints vertices;
        gPoint midpoint;
        int stride;


        /// <summary>
        /// One VertexesBuffer per chunk of faces, so no chunk exceeds VertexesBuffer.MaxVertexes
        /// vertices.
        /// </summary>
        vdArray<VertexesBuffer> buffer = new vdArray<VertexesBuffer>();

        public MeshBuffer(int _stride, gPoints _vertices, Int32Array _indices,gPoint _midpoint)
        {
            stride = _stride;
            midpoint = _midpoint;
            
            vertices = _vertices;
            indices = _indices;

            int offset = 0;
            // A do-while runs at least once, so an empty index list still adds one empty buffer.
            do
            {
                VertexesBuffer item;
                // Each call consumes up to one chunk of index entries and returns the offset where
                // the next chunk starts.
                offset = fillnormal(offset, out item);
                buffer.AddItem(item);
            } while (offset < indices.Count);
        }



        private int fillnormal(int offset,out VertexesBuffer vbuff)
        {
            // Counts index entries, five per face: with MaxVertexes 3000 and stride 3 this is 5000
            // entries, i.e. 1000 faces giving 3000 vertices; with stride 4 it is 3750 entries, 750
            // faces, 3000 vertices.
            int MAXPOLYS = 5 * VertexesBuffer.MaxVertexes / stride;
            
            int lim = Math.Min(indices.Count - offset, MAXPOLYS);

            vbuff = new VertexesBuffer(stride);

            int ii = offset + lim;
            
            int[] ind = new int[stride];
            // Each face record is five entries long; only the first stride entries are read.
            for (int i = offset; i < ii; i += 5 /*We know that indices are structured!!!*/)
            {

                double nx, ny, nz;
                int orientation;


                for (int j = 0; j < stride; j++)
                {
                    // Indices are 1-based and their sign is dropped, so both 4 and -4 select
                    // vertices[3].
                    ind[j] = Math.Abs(indices[i + j]) - 1;
                }

                // Only the first three vertices define the normal; with stride 4 the fourth vertex
                // shares it.
                orientation = utils.getnormal(vertices[ind[0]].x, vertices[ind[0]].y, vertices[ind[0]].z,
                    vertices[ind[1]].x, vertices[ind[1]].y, vertices[ind[1]].z,
                    vertices[ind[2]].x, vertices[ind[2]].y, vertices[ind[2]].z,
                    midpoint.x, midpoint.y, midpoint.z,
                    out nx, out ny, out nz);

                // With clockwise front faces, a normal facing the midpoint (-1) is flipped;
                // otherwise a normal facing away (+1) is flipped. A degenerate face (0) is never
                // flipped.
                if (vdRenderGlobalProperties.IsFrontFaceClockWise)
                {
                    if (orientation < 0)
                    {
                        nx *= -1;
                        ny *= -1;
                        nz *= -1;

                        // Swapping the first and third vertex reverses the winding, so the vertex
                        // order agrees with the flipped normal.
                        int indtmp = ind[0];
                        ind[0] = ind[2];
                        ind[2] = indtmp;  
                    }
                }
                else
                {
                    if (orientation > 0)
                    {
                        nx *= -1;
                        ny *= -1;
                        nz *= -1;

                        int indtmp = ind[0];
                        ind[0] = ind[2];
                        ind[2] = indtmp;  
                    }
                  
                }


                for (int j = 0; j < stride; j++)
                {
                    int indx = ind[j];
                    // Mesh vertices are opaque white with zero texture coordinates and edge flag
                    // 1; all vertices of a face share its normal.
                    vbuff.AddVertex(vertices[indx].x, vertices[indx].y, vertices[indx].z,
                        255, 255, 255, 255,
                      nx, ny, nz,
                      0, 0, 0,1);
                }

               
            }
            // offset + lim, the start of the next chunk; equals indices.Count when the list is
            // used up.
            return ii;
        }

    
        





    }


    /// <summary>
    /// One color kind's triangle, quad and point buffers, plus one line buffer per pen pixel width.
    /// </summary>
    internal class PrimitivesDataColored
    {
        public enum ColorType { Forground = 0, BackGround = 1, Byblock = 2, TrueColor }
        
        public VertexesBuffer Triangles = new VertexesBuffer(3);
        public VertexesBuffer Quads = new VertexesBuffer(4);
        public VertexesBuffer Points = new VertexesBuffer(1);
        public Dictionary<int, VertexesBuffer> LinesWidth = new Dictionary<int, VertexesBuffer>();
        
        private ColorType colortype;

        public PrimitivesDataColored(ColorType _colortype)
        {
            colortype = _colortype;
        }
    }

    /// <summary>
    /// Groups the three color kinds for a single material binding.
    /// </summary>
    internal class PrimitivesData
    {

        public PrimitivesData()
        {
            

        }

        public PrimitivesDataColored Forground = new PrimitivesDataColored(PrimitivesDataColored.ColorType.Forground);
        public PrimitivesDataColored TrueColor = new PrimitivesDataColored(PrimitivesDataColored.ColorType.TrueColor);
        public PrimitivesDataColored BackGround = new PrimitivesDataColored(PrimitivesDataColored.ColorType.BackGround);


    }
    internal class Primitives
    {
        public Primitives(vdRender render)
        {
                // mrender must be set before OnPenStypeChanged, which reads it; items already
                // exists because field initializers run before the constructor body.
                mrender = render;
                OnPenStypeChanged();
        }

        private void OnPenStypeChanged()
        {
            activecolor = mrender.SystemPenColor;
            // The pixel width is truncated to int, so widths 1.0 and 1.9 share one line buffer.
            activepenwidth = (int)mrender.PenStyle.GetPixelWidth(mrender);
            
            

            ImageBind currentbind = mrender.PenStyle.MaterialBind;
            PrimitivesData data = null;
            // The PrimitivesData for a material binding is created the first time that binding is
            // seen and reused afterwards.
            if (!items.ContainsKey(currentbind))
            {
                data = new PrimitivesData();
                items.Add(currentbind, data);
            }
            else
            {
                data = items[currentbind];
            }

            // Background is tested before foreground, so a pen reporting both goes to BackGround.
            if (mrender.PenStyle.IsBackgroundColor)
            {
                mImagePrimities = data.BackGround;
            }
            else if (mrender.PenStyle.IsForgroundColor)
            {
                mImagePrimities = data.Forground;
            }
            else
            {
                mImagePrimities = data.TrueColor;
            }

            // The line buffer for this pen width is created on first use; the lookup below then
            // returns either the new or the existing one.
            if (!mImagePrimities.LinesWidth.ContainsKey(activepenwidth))
            {
                mLinesBuffer = new VertexesBuffer(2);
                mImagePrimities.LinesWidth.Add(activepenwidth,mLinesBuffer);
            }

            mLinesBuffer = mImagePrimities.LinesWidth[activepenwidth];



            
           
        }

        vdRender mrender;


        Dictionary<ImageBind,PrimitivesData> items = new Dictionary<ImageBind,PrimitivesData>();
        

        PrimitivesDataColored mImagePrimities;
        VertexesBuffer mLinesBuffer;

        System.Drawing.Color activecolor;
        int activepenwidth;



        private PrimitivesDataColored ImagePrimities
        {
            get
            {
                return mImagePrimities;
            }
        }

        

        VertexesBuffer LinesBuffer
        {
            get
            {
                return mLinesBuffer;
            }
        }

        VertexesBuffer TrianglesBuffer
        {
            get
            {
                return ImagePrimities.Triangles;
            }
        }

        VertexesBuffer QuadsBuffer
        {
            get
            {
                return ImagePrimities.Quads;
            }
        }

        VertexesBuffer PointsBuffer
        {
            get
            {
                return ImagePrimities.Points;
            }
        }




        private void DrawLine(vdRender render, gPoint sp, gPoint ep)
        {

                LinesBuffer.AddVertex(sp.x, sp.y, sp.z,
                activecolor.R,activecolor.G,activecolor.B,activecolor.A,
            0, 0, 0,
            0, 0, 0, 1);
                LinesBuffer.AddVertex(ep.x, ep.y, ep.z,
                    activecolor.R, activecolor.G, activecolor.B, activecolor.A,
                    0, 0, 0,
                    0, 0, 0, 1);

                // DrawItem only resets the count once the buffer is full, so line vertices build
                // up across calls.
                LinesBuffer.DrawItem();
        }
    }
}
