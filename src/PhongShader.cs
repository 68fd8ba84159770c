/*
 * Extends GauraudShader with per-pixel lighting of triangles. Each pixel's color is taken from the
 * texture or the blended vertex colors exactly as in the base class. That color is passed to the
 * light with a normal interpolated from the three vertex normals. The base class's protected
 * texture and uv fields are reused, and its anti-aliased shadeSegment is inherited unchanged.
 */
using System.Collections.Generic;
using Vectrix.VxLib.Light;

namespace Vectrix.VxLib
{
    /// <summary>
    /// A simple phons shader for repential purposes
    /// </summary>
    internal class PhongShader : GauraudShader
    {
        #region Members

        private Vectorf4d inormal;

        #endregion Members

        #region Constructors

        public PhongShader(ZBuffer zBuff, ILight light)
            : base(zBuff, light)
        {}

        #endregion Constructors

        #region Methods

        public override void shadeTriangle(Triangle t, AttributeBag attr)
        {
            List<RasterUnit> ras = createRaster(t);
            uint color;

            if (attr.Contains("texture")) { // texture
                texture = (Texture)attr["texture"];

                uv1 = t.v1.texel / t.v1.w;
                uv2 = t.v2.texel / t.v2.w;
                uv3 = t.v3.texel / t.v3.w;

                // store inverse w-values in variables
                // check out divides
                iw1 = 1 / t.v1.w;
                iw2 = 1 / t.v2.w;
                iw3 = 1 / t.v3.w;

                foreach (RasterUnit ru in ras)
                {
                    tex = (ru.b1 * uv1 + ru.b2 * uv2 + ru.b3 * uv3) / (ru.b1 * iw1 + ru.b2 * iw2 + ru.b3 * iw3);
                    color = texture.getPixelAt(tex);
                    // A weighted sum of unit normals is usually shorter than 1, which is why it is
                    // normalized before lighting. Halfway between (1,0,0) and (0,1,0) gives
                    // (0.5,0.5,0), of length about 0.71.
                    inormal = ru.b1 * t.v1.normal + ru.b2 * t.v2.normal + ru.b3 * t.v3.normal;

                    // A zero-length normal would make normalize divide by zero, so such pixels
                    // keep their unlit color. This happens when the vertex normals were left at
                    // the zero vector or opposite normals cancel.
                    if (inormal.length() > 0)
                        color = light.illuminate(color, inormal.normalize(), ru.point);

                    zBuff.push(ru.point, color);
                }

            } else { // color
                bool interpolate = !(t.v1.color == t.v2.color && t.v1.color == t.v3.color);

                foreach (RasterUnit ru in ras)
                {
                    // if we got only one triangle color, there's no need
                    // to do blending.
                    color = (interpolate
                        ? ARGB.blend(t.v1.color, t.v2.color, ru.b2, t.v3.color, ru.b3)
                        : t.v1.color);
                    inormal = ru.b1 * t.v1.normal + ru.b2 * t.v2.normal + ru.b3 * t.v3.normal;

                    if (inormal.length() > 0) {
                        color = light.illuminate(color, inormal.normalize(), ru.point);
                    }

                    zBuff.push(ru.point, color);

                }
            }
        }

        #endregion Methods
    }
}
