/*
 * Collects vertices in fixed-size parallel arrays of positions, normals, texture coordinates, RGBA
 * colors and edge flags. Callers append with AddVertex and call DrawItem after each primitive; the
 * fill count returns to zero once capacity is reached.
 */
namespace MiviTro.Render.DrawData
{
    internal class VertexesBuffer
    {

        private double[] Vertexes = new double[MaxVertexes * 3];
        private double[] Normals = new double[MaxVertexes * 3];
        private double[] Texcoords = new double[MaxVertexes * 3];
        private byte[] Colors = new byte[MaxVertexes * 4];
        private byte[] EdgeFlags = new byte[MaxVertexes];

        /// <summary>
        /// Static and read by the instance array initializers, so a change affects only buffers
        /// created later; the checks therefore also use EdgeFlags.Length.
        /// </summary>
        public static int MaxVertexes = 3000;
        private int stride;
        private uint items;

        public VertexesBuffer(int _stride)
        {
            stride = _stride;
        }

        public void AddVertex(double x, double y, double z,
            byte r, byte g, byte b, byte a,
            
            double nx, double ny, double nz,
            
            double tx, double ty, double tz,

            byte edgeflag)
        {
            if (items >= EdgeFlags.Length)
            {
                ForceDraw();
            }
            // Three doubles per vector and four color bytes per vertex: vertex 10 starts at 30 in
            // the vector arrays and at 40 in Colors.
            uint index = items * 3;
            Vertexes[index + 0] = x;
            Vertexes[index + 1] = y;
            Vertexes[index + 2] = z;


            Normals[index + 0] = nx;
            Normals[index + 1] = ny;
            Normals[index + 2] = nz;


            Texcoords[index + 0] = tx;
            Texcoords[index + 1] = ty;
            Texcoords[index + 2] = tz;


            index = items * 4;
            Colors[index + 0] = r;
            Colors[index + 1] = g;
            Colors[index + 2] = b;
            Colors[index + 3] = a;


            // A full buffer is flushed at the start of AddVertex, so the arrays are never overrun.
            EdgeFlags[items] = edgeflag;


            items++;

        }

        /// <summary>
        /// Only resets the count, so later vertices overwrite the arrays from slot 0.
        /// </summary>
        private void ForceDraw()
        {
            items = 0;
        }

        public void DrawItem()
        {
            
            // Reaching or passing the limit resets the count.
            if (items >= MaxVertexes || items >= EdgeFlags.Length)
            {
                ForceDraw();
            }
        }










    }
}
