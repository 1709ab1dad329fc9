/*
 * A renderer built on vdRender that supplies a texture-coordinate transform and overrides the
 * drawing entry points. TransformUV is static and stands alone. It maps a world point through a
 * world-to-coordinate-system matrix and then a texture matrix into a UV point. The drawing
 * overrides either forward to the vdRender base or do nothing, so lines and polylines sent here
 * produce no output.
 */
using FormsApp;

using MiviTro.Render;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;


namespace RenderFormats
{
    /// <summary>
    ///<para type="jp">次の要件を流用しているクラス</para>
    ///<para type="en">Class that reuses the following requirements</para>
    ///<para type="jp">
    ///・TransformUVの処理を流用
    ///</para>
    ///<para type="en">
    /// ・ Reuse TransformUV processing
    /// </para>
    /// </summary>
    class VertexShader : vdRender
    {
        /// <summary>
        /// Writes its result into uv0 by reference: p0 is first mapped by _w2ecs, then by tmat.
        /// When tmat shows no depth or perspective terms, the z value is zeroed before tmat and is
        /// used afterwards as a homogeneous divisor.
        /// </summary>
        internal static void TransformUV(Matrix _w2ecs, Matrix tmat, gPoint p0, ref gPoint uv0)
        {
            _w2ecs.TransformPt(p0, uv0);
            // && binds tighter than ||, so hasZ holds when A22 differs from 1, or when A30, A31
            // and A33 all differ from their identity values. For an identity tmat both parts fail
            // and hasZ is false.
            bool hasZ = tmat.A22 != 1 || tmat.A30 != 0 && tmat.A31 != 0 && tmat.A33 != 1;
            if (!hasZ)
                uv0.z = 0;
            // Applies tmat in place on the intermediate point.
            tmat.TransformRefPt(ref uv0);
            if (!hasZ)
            {
                // The divide is skipped when z is within the default tolerance of zero, which
                // avoids a division by zero. For example, x 4, y 6 and z 2 become (2, 3), and z
                // then becomes 1.
                if (!Globals.AreEqual(uv0.z, 0, Globals.DefaultVectorEquality))
                {
                    uv0.x /= uv0.z;
                    uv0.y /= uv0.z;
                }
                uv0.z = 1;
            }
        }

        #region Render Function
        /// <summary>
        /// The line, polyline and infinity-line overrides have empty bodies, so the vdRender base
        /// does not draw them either.
        /// </summary>
        public override void DrawLine(object sender, gPoint sp, gPoint ep)
        {
        }
        public override void DrawPLine(object sender, gPoints points)
        {
        }
        public override void DrawInfinityLine(object sender, gPoint basept, Vector direction, bool isRay)
        {
        }
        public override void DrawString(object sender, grTextStyle style, grTextStyleExtra extra, string str, Box textBox)
        {
            base.DrawString(sender, style, extra, str, textBox);
        }

        public override void DrawPLine(object sender, gPoints points, double thickness, PolylineFlag plineFlag)
        {
        }

        public override void DrawSolidPolygon(object sender, gPoints inpoints, PolygonType ptype)
        {
            base.DrawSolidPolygon(sender, inpoints, ptype);
        }

        public override void DrawFace4(object sender, gPoint p1, gPoint p2, gPoint p3, gPoint p4, bool visible1, bool visible2, bool visible3, bool visible4)
        {
            base.DrawFace4(sender, p1, p2, p3, p4, visible1, visible2, visible3, visible4);
        }

        public override DrawStatus DrawPolyface(object sender, Int32Array FaceList, gPoints VertexList)
        {
            return base.DrawPolyface(sender, FaceList, VertexList);
        }
        #endregion Render Function
    }
}
