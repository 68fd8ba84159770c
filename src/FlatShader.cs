/*
 * Fills triangles with one lit color and draws segments as one-pixel lines, pushing every pixel
 * into the shared ZBuffer. shadeTriangle lights the blend of the three vertex colors once, using
 * the face normal and centre point. It then writes that color to each raster unit from
 * createRaster. shadeSegment walks the longer screen axis one pixel at a time.
 */
using Vectrix.VxLib.Light;

namespace Vectrix.VxLib
{
    /// <summary>
    /// A minimalistic flat shading implementation
    /// </summary>
    internal class FlatShader : ShaderBase
    {
        public FlatShader(ZBuffer zBuff, ILight light)
            : base(zBuff, light) {}

        public override void shadeTriangle(Triangle t, AttributeBag attr)
        {
            // calclulate the color
            uint color = light.illuminate(
                ARGB.blend(t.v1.color, t.v2.color, t.v3.color),
                t.getNormal(),
                t.getCentrePoint()
            );

            // paint the zBuffer
            createRaster(t).ForEach(ru => {
                zBuff.push(ru.point,  color);
            });
        }

        public override void shadeSegment(Segment s)
        {
            float dx = s.v2.x - s.v1.x;
            float dy = s.v2.y - s.v1.y;
            float dz = s.v2.z - s.v1.z;

            float absX = Mathf.Abs(dx);
            float absY = Mathf.Abs(dy);
            float absZ = Mathf.Abs(dz);

            int dir, end, pos;
            float along, step, z, zStep;

            // the whole line gets one blended color
            uint color = ARGB.blend(s.v1.color, s.v2.color);

            // Steps along x when the line is wider than tall. For (0,0,0) to (4,2,8) the step is
            // 0.5 in y and 2 in z, giving pixels (0,0,0), (1,0,2), (2,1,4), (3,1,6) and (4,2,8).
            if (absX > absY) {
                step = absY / absX * Mathf.Sign(dy);
                // Starting one step before v1 makes the first increment in the loop land exactly
                // on v1.
                along = s.v1.y - step;
                zStep = absZ / absX * Mathf.Sign(dz);
                z = s.v1.z - zStep;
                dir = Mathf.Signi(dx);

                // end is set one past the truncated v2 coordinate so that both endpoints are
                // drawn.
                for (end = (int)s.v2.x + dir, pos = (int)s.v1.x; pos != end; pos += dir) {
                    along += step;
                    z += zStep;
                    zBuff.push(pos, (int)along, (int)z, color);
                }
            } else {
                step = absX / absY * Mathf.Sign(dx);
                along = s.v1.x - step;
                zStep = absZ / absY * Mathf.Sign(dz);
                z = s.v1.z - zStep;
                dir = Mathf.Signi(dy);

                for (end = (int)s.v2.y + dir, pos = (int)s.v1.y; pos != end; pos += dir) {
                    along += step;
                    z += zStep;
                    zBuff.push((int)along, pos, (int)z, color);
                }
            }
        }
    }
}
