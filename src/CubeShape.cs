/*
 * Builds a cube as a composite of six copies of one tessellated square face with edge side, each
 * placed by its own transform.
 */
using System;


using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    public sealed class CubeShape : CompositeShape
    {
        private CubeShape(CubeShape cs)
            : base(cs)
        { }

        public CubeShape(float side, int xRes, int yRes)
        {
            QuadShape base_ = new QuadShape(side, xRes, yRes);

            // The front face is pushed side/2 along z. The other faces come from rotating base_:
            // quarter turns about UP for the sides, a quarter turn about BACK for the top, and a
            // half turn about BACK for the bottom.
            append(base_.applyTransform(Matrixf4d.identity().translate(new Vectorf4d(0,0,side/2f)))); //front face
            append(base_.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.UP()))); //right face
            append(base_.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.UP()))); //back face
            append(base_.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.UP()))); //left face
            append(base_.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.BACK()))); //top face
            append(base_.applyTransform(Matrixf4d.identity().rotate(Mathf.PI, Vectorf4d.BACK()))); //bottom face
            attrNoInherit["label"] = "Cube";
            
        }

        public override Shape clone()
        {
            return new CubeShape(this);
        }
    }
}
