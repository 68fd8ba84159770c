/*
 * A tube of radius r1 around a (2, 3) torus knot. As x runs from 0 to 1, the centre goes twice
 * around the z axis and three times around a ring of radius 1.5 * r2, while y sets the angle
 * around the tube.
 */
using System;

using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    public class TorusKnotShape : ParametricShape
    {
        /// <summary>
        /// dx, dy and dz are scratch values rewritten by each getVertexAt call.
        /// </summary>
        float dx;
        float dy;
        float dz;
        float r1 = 0.25f;
        float r2 = 1;

        public TorusKnotShape()
        {
            // The field initializers for r1 and r2 run before this body, so tesselate sees them.
            // The grid has 144 steps along the knot and 12 around the tube.
            mesh = tesselate(this, 144, 12);
            triangulate();
            applyTransform((Matrixf4d.scaling(new Vectorf4d(150, 150,150))));
            attrNoInherit["label"] = "TorusKnot";
        }

        protected TorusKnotShape(TorusKnotShape ks)
            : base(ks)
        { }

        public override Vertex getVertexAt(float x, float y)
        {

            float i = x * 12 * Mathf.PI;
            float j = y * 2 * Mathf.PI;

            dx = 1.5f * (r2 + r1 * Mathf.Cos(i / 2)) * Mathf.Cos(i / 3);
            dy = 1.5f * (r2 + r1 * Mathf.Cos(i / 2)) * Mathf.Sin(i / 3);
            dz = 1.5f * r1 * Mathf.Sin(i / 2);
            dx += r1 * Mathf.Cos(i / 3) * Mathf.Cos(j - Mathf.PI);
            dy += r1 * Mathf.Sin(i / 3) * Mathf.Cos(j - Mathf.PI);
            dz += r1 * Mathf.Sin(j - Mathf.PI);

            return new Vertex(dx, dy, dz);
        }

        public override string ToString()
        {
            return "TorusKnot";
        }

        public override Shape clone()
        {
            return new TorusKnotShape(this);
        }
    }
}
