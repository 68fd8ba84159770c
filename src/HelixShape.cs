/*
 * A tube wound into a helix: getVertexAt sweeps a circle of radius 1 around a circle of radius 2
 * while rising along z, and the result is then scaled and turned.
 */
using System;

using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    public class HelixShape : ParametricShape
    {
        private int twirls;

        public HelixShape(float radius, int twirls, int xRes, int yRes)
        {
            // twirls must be set before tesselate, which calls getVertexAt. Each unit of x gives
            // twirls turns and a rise of 4 * twirls, and the outer radius 3 scaled by radius/3
            // becomes radius.
            this.twirls = twirls;
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            applyTransform(Matrixf4d.scaling(new Vectorf4d(radius/3, radius/3, radius/3))
                                            .rotate(Mathf.HALF_PI, Vectorf4d.LEFT()));
            attrNoInherit["label"] = "Helix";
        }

        protected HelixShape(HelixShape qs)
            : base(qs)
        { twirls = qs.twirls; }

        public override Vertex getVertexAt(float x, float y)
        {

            float alpha = 2 * twirls * Mathf.PI * x;
            float beta = 2 * twirls * 2 * Mathf.PI * y;


            return new Vertex((2 + Mathf.Cos(beta)) * Mathf.Cos(alpha)
                             , (2 + Mathf.Cos(beta)) * Mathf.Sin(alpha)
                             , x*4*twirls + Mathf.Sin(beta));
        }

        public override Shape clone()
        {
            return new HelixShape(this);
        }
    }
}
