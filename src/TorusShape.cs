/*
 * A torus with tube radius 1 around a ring of radius 2, tessellated on an xRes by yRes grid.
 */
using System;

using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    public class TorusShape : ParametricShape
    {
        protected TorusShape(TorusShape qs)
            : base(qs)
        { }

        public TorusShape(float radius, int xRes, int yRes)
        {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            // The outer radius 2 + 1 = 3 is scaled by radius/3 to equal radius; radius 90 gives
            // scale 30 and a hole of radius 30.
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(radius/3, radius/3, radius/3)));
            attrNoInherit["label"] = "Torus";
        }


        public override Vertex getVertexAt(float x, float y)
        {
            float alpha = 2 * x * Mathf.PI;
            float beta = 2 * y * Mathf.PI;
            return new Vertex((2 + Mathf.Cos(beta)) * Mathf.Cos(alpha)
                             ,(2 + Mathf.Cos(beta)) * Mathf.Sin(alpha)
                             ,Mathf.Sin(beta));

        }

        public override Shape clone()
        {
            return new TorusShape(this);
        }
    }
}
