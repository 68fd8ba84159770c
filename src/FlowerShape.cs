/*
 * A parametric surface whose x and y become angles scaled by 2 pi, with a petal-shaped radius; the
 * constructor tessellates it on an 84 by 84 grid and scales it by radius.
 */
using System;

using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    public class FlowerShape : ParametricShape
    {
        protected FlowerShape(FlowerShape qs)
            : base(qs)
        { }

        public FlowerShape(float radius)
        {
            mesh = tesselate(this, 84, 84);
            triangulate();
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(radius, radius, radius)));
            attrNoInherit["label"] = "Flower";
        }


        public override Vertex getVertexAt(float x, float y)
        {
            float alpha = 2 * x * Mathf.PI;
            float beta = 2 * y * Mathf.PI;

            float r = R(alpha, beta);
            return new Vertex(r * Mathf.Cos(alpha) * Mathf.Cos(beta),
                               r * Mathf.Sin(alpha) * Mathf.Cos(beta),
                               r * Mathf.Sin(beta));
        }

        private float R(float alpha, float beta)
        {
            // The squared cos(beta) closes the shape at the poles. The max term is 0.7 at alpha =
            // 0 and 1 at alpha = pi/8, with eight peaks around the circle, so the extent is at
            // most 1 before scaling.
            return Mathf.Cos(beta) * Mathf.Cos(beta) * Mathf.Max(Math.Abs(Mathf.Sin(4 * alpha)), 0.9f - 0.2f * Math.Abs(Mathf.Cos(8 * alpha)));
        }

       public override Shape clone()
       {
           return new FlowerShape(this);
       }
    }
}
