/*
 * Shades triangles per pixel and draws segments as anti-aliased lines three pixels wide, all
 * written into the ZBuffer. shadeTriangle rasterizes with createRaster. It then either samples the
 * texture stored under the "texture" key of the attribute bag with perspective-correct
 * coordinates, or blends the vertex colors by each pixel's barycentric weights. The light is not
 * consulted here. PhongShader reuses the protected fields and inherits shadeSegment, which walks
 * the longer axis and fades the color from v1 to v2.
 */
using System.Collections.Generic;
using Vectrix.VxLib.Light;

namespace Vectrix.VxLib
{
    /// <summary>
    /// A semi-primitive Gauraud shader for calculating shadows
    /// </summary>
    internal class GauraudShader : ShaderBase
    {
        #region Members

        // to eliminate newing between each iteration and to focus on memory usage
        protected Pointf2d tex, uv1, uv2, uv3;

        /// <summary>
        /// Reciprocal w per vertex. Like tex and the uv fields, these are overwritten on every
        /// textured triangle before they are read.
        /// </summary>
        protected float iw1, iw2, iw3;
        protected Texture texture;

        #endregion Members

        #region Constructors

        public GauraudShader(ZBuffer zBuff, ILight light)
            : base(zBuff, light) {}

        #endregion Constructors

        #region Methods

        public override void shadeTriangle(Triangle t, AttributeBag attr)
        {
            List<RasterUnit> ras = createRaster(t);
            uint color;

            if (attr.Contains("texture")) { // texture
                texture = (Texture)attr["texture"];

                // Texels are divided by w so they can be interpolated linearly in screen space and
                // divided back per pixel below.
                uv1 = t.v1.texel / t.v1.w;
                uv2 = t.v2.texel / t.v2.w;
                uv3 = t.v3.texel / t.v3.w;

                // store inverse w-values in variables
                // check out divides
                iw1 = 1 / t.v1.w;
                iw2 = 1 / t.v2.w;
                iw3 = 1 / t.v3.w;

                ras.ForEach(ru => {
                    // For weights (0.5,0.5,0), with uv1=(0,0), w1=1 and uv2=(1,1), w2=2, the
                    // numerator is (0.25,0.25) and the denominator 0.75. That gives (1/3,1/3)
                    // rather than the linear (0.5,0.5).
                    tex = (ru.b1 * uv1 + ru.b2 * uv2 + ru.b3 * uv3) / (ru.b1 * iw1 + ru.b2 * iw2 + ru.b3 * iw3);
                    color = texture.getPixelAt(tex);
                    zBuff.push(ru.point, color);
                });

            } else { // color
                // Colors are compared as raw ARGB values, so a difference in alpha alone also
                // turns interpolation on.
                bool interpolate = !(t.v1.color == t.v2.color && t.v1.color == t.v3.color);

                foreach (RasterUnit ru in ras)
                {
                    // if we got only one triangle color, there's no need
                    // to do blending.
                    color = (interpolate
                        ? ARGB.blend(t.v1.color, t.v2.color, ru.b2, t.v3.color, ru.b3)
                        : t.v1.color);

                    // set the zpixel
                    zBuff.push(ru.point, color);
                }
            }
        }

        /// <summary>
        /// Renders a line with anti-aliasing
        /// http://en.wikipedia.org/wiki/Xiaolin_Wu%27s_line_algorithm
        /// </summary>
        public override void shadeSegment(Segment s)
        {
            float dx = s.v2.x - s.v1.x;
            float dy = s.v2.y - s.v1.y;
            float dz = s.v2.z - s.v1.z;

            float absX = Mathf.Abs(dx);
            float absY = Mathf.Abs(dy);
            float absZ = Mathf.Abs(dz);

            #region centralizedLines
            int dir, i, j;
            float y, uy, zd, zi, zb, zcmp, alpha, alpha2, alpha3;

            if (absX > absY)
            {
                // uy and zd are the per-pixel steps of the minor coordinate and of depth. y and zi
                // start one step back so the first pixel lands on v1.
                uy = absY / absX * Mathf.Sign(dy);
                y = s.v1.y - uy;
                zd = absZ / absX * Mathf.Sign(dz);
                zi = s.v1.z - zd;

                // zcmp runs from 0 at the first pixel to 1 after absX steps and is the blend
                // factor from v1's color to v2's. For absX=4 it takes 0, 0.25, 0.5, 0.75 and 1.
                zb = 1.0f / absX;
                zcmp = -zb;

                dir = Mathf.Signi(dx);

                for (i = (int)s.v2.x + dir, j = (int)s.v1.x; j != i; j += dir) {
                    y += uy;
                    zi += zd;
                    zcmp += zb;

                    int qy = Mathf.Truncate(y);
                    float fy = y - qy;
                    // Three pixels are lit across the line. The truncated one gets an alpha
                    // between 0.5 and 0.75, and the ones below and above fade as the fraction
                    // moves away from them. For fy=0.25 the three alphas are 0.625, 0.3 and 0.
                    alpha = 0.75f - (Mathf.Abs(fy - 0.5f) * 0.5f);
                    //actual pixel:  1 - fy <== here alpha is largest
                    //neightbourhood top: 0.5 - fy
                    alpha2 = Mathf.Max(0.5f - (fy * 0.8f), 0.0f);
                    alpha3 = Mathf.Max(0.5f - ((1 - fy) * 0.8f), 0.0f);

                    zBuff.push(j, qy - 1, (int)zi, ARGB.setAlpha(ARGB.blend(s.v1.color, s.v2.color, zcmp), alpha2));
                    zBuff.push(j, qy + 1, (int)zi, ARGB.setAlpha(ARGB.blend(s.v1.color, s.v2.color, zcmp), alpha3));

                    zBuff.push(j, qy, (int)zi, ARGB.setAlpha(ARGB.blend(s.v1.color, s.v2.color, zcmp), alpha));
                }
            } else {
                // Same walk with the axes swapped: y holds the x coordinate and j the row, so
                // pixels are pushed as (qy, j).
                uy = absX / absY * Mathf.Sign(dx);
                y = s.v1.x - uy;
                zd = absZ / absY * Mathf.Sign(dz);
                zi = s.v1.z - zd;

                zb = 1.0f / absY;
                zcmp = -zb;

                dir = Mathf.Signi(dy);

                for (i = (int)s.v2.y + dir, j = (int)s.v1.y; j != i; j+=dir) {
                    y += uy;
                    zi += zd;
                    zcmp += zb;

                    int qy = Mathf.Truncate(y);
                    float fy = y - qy;
                    alpha = 0.75f - (Mathf.Abs(fy - 0.5f) * 0.5f);
                    //actual pixel:  1 - fy <== here alpha is largest
                    //neightbourhood top: 0.5 - fy
                    alpha2 = Mathf.Max(0.5f - (fy * 0.8f), 0.0f);
                    alpha3 = Mathf.Max(0.5f - ((1 - fy) * 0.8f), 0.0f);

                    zBuff.push(qy - 1, j, (int)zi, ARGB.setAlpha(ARGB.blend(s.v1.color, s.v2.color, zcmp), alpha2));
                    zBuff.push(qy + 1, j, (int)zi, ARGB.setAlpha(ARGB.blend(s.v1.color, s.v2.color, zcmp), alpha3));
                    
                    zBuff.push(qy, j, (int)zi, ARGB.setAlpha(ARGB.blend(s.v1.color, s.v2.color, zcmp), alpha));
                }
            }
            #endregion centralizedLines
        }

        #endregion Methods
    }
}
