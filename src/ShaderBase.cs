using System.Collections.Generic;
using Vectrix.VxLib.Light;

namespace Vectrix.VxLib
{
    /// <summary>
    /// The shader contains RasterUnits defining the vectorial points in Rline and Triangle with custom
    /// baycentricity (well actually Shader is notified with a prycentric) and defined as struct for optimal
    /// RAM-Read perfomance
    /// </summary>
    public struct RasterUnit
    {
        #region Members

        // is the raster unit inside the triangle?
        public readonly bool insideTriangle;

        // the point in XY of the current zBuffer cycle
        public readonly Pointf4d point;

        // the 3D coordinates of the rasterpoint as baycentricity
        public readonly float b1;

        public readonly float b2;
        public readonly float b3;

        #endregion Members

        #region Constructors

        public RasterUnit(Triangle t, Pointf2d p)
        {
            b1 = 0;
            b2 = 0;
            b3 = 0;
            insideTriangle = false;
            point = null;

            // This is twice the signed triangle area. A degenerate triangle gives 0, and the
            // division then gives infinities or NaN.
            float area = cross2d(t.v1, t.v2, t.v3);

            // Each weight is the sub-area opposite a vertex divided by the whole area, so b1 + b2
            // + b3 = 1. At vertex v1, b1 = 1.
            b1 = cross2d(t.v2, t.v3, p) / area;
            b2 = cross2d(t.v3, t.v1, p) / area;
            b3 = cross2d(t.v1, t.v2, p) / area;

            // Dividing by the signed area makes the test work for both winding orders. Points
            // exactly on an edge count as inside.
            insideTriangle = inside(b1) && inside(b2) && inside(b3);

            // Depth is interpolated from the vertex z values with the same weights.
            if (insideTriangle)
                point = new Pointf4d(p.x, p.y, b1 * t.v1.z + b2 * t.v2.z + b3 * t.v3.z);
        }

        #endregion Constructors

        #region Methods

        // checks if b-values is between 0.0 and 1.0
        private bool inside(float b)
        {
            return b <= 1.0 && b >= 0.0;
        }

        // cross 2d implementation, used to detect inside of triangle plane
        private float cross2d(Pointf2d p1, Pointf2d p2, Pointf2d p3)
        {
            return (p2.x - p1.x) * (p3.y - p1.y) - (p3.x - p1.x) * (p2.y - p1.y);
        }

        #endregion Methods
    }

    /// <summary>
    /// Implements a shader pattern for Vectrix on Shape level. The shading functions are designed for
    /// performance. With this in mind any shader must read the color-output from floats to UINT on ARGB
    /// format.
    /// </summary>
    public abstract class ShaderBase
    {
        #region Members

        protected ZBuffer zBuff;
        protected ILight light;

        #endregion Members

        #region Constructors

        protected ShaderBase(ZBuffer zBuff, ILight light)
        {
            this.zBuff = zBuff;
            this.light = light;
        }

        #endregion Constructors

        #region Methods

        public abstract void shadeSegment(Segment s);

        public abstract void shadeTriangle(Triangle t, AttributeBag attr);

        protected List<RasterUnit> createRaster(Triangle t)
        {
            List<RasterUnit> ret = new List<RasterUnit>();
            RasterUnit p;
            // The bounding box is cut to whole pixels by truncation, so pixel centers are not
            // sampled.
            int xmax = (int)t.convexMax2d().x, ymax = (int)t.convexMax2d().y;
            int xmin = (int)t.convexMin2d().x, ymin = (int)t.convexMin2d().y;

            for (int x = xmin; x <= xmax; x++) {
                for (int y = ymin; y <= ymax; y++) {
                    p = new RasterUnit(t, new Pointf2d(x, y));

                    // Only covered pixels are kept, so callers never see a null point.
                    if (p.insideTriangle)
                        ret.Add(p);
                }
            }

            return ret;
        }

        #endregion Methods
    }
}
