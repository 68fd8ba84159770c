using Vectrix.VxLib;
using Xunit;

namespace Vectrix.Tests
{
    /// <summary>
    /// The rules of Matrixf4d that the camera and the shapes rest on.
    /// </summary>
    public class MatrixTests
    {
        static void Near(float expected, float actual)
        {
            Assert.InRange(actual, expected - 1e-3f, expected + 1e-3f);
        }

        [Fact]
        public void EachTransformAppliesAfterWhatTheMatrixAlreadyDoes()
        {
            var m = Matrixf4d.scaling(new Vectorf4d(2, 2, 2)).translate(new Vectorf4d(1, 0, 0));
            var p = new Pointf4d(1, 0, 0).applyTransform(m);
            Near(3, p.x);

            // Vectors carry w = 0, so translation leaves them.
            var v = new Vectorf4d(1, 0, 0).applyTransform(m);
            Near(2, v.x);

            // The quad is centred by scaling first, then moving by half a side.
            var quad = new QuadShape(250, 1, 1);
            Near(-125, quad.getConvexMin().x);
            Near(125, quad.getConvexMax().y);
        }

        [Fact]
        public void InverseUndoesTheTransform()
        {
            var m = Matrixf4d.scaling(new Vectorf4d(2, 3, 4)).rotate(0.7f, new Vectorf4d(1, 1, 0)).translate(5, -6, 7);
            var p = new Pointf4d(1, 2, 3).applyTransform(m).applyTransform(m.inverse());
            Near(1, p.x); Near(2, p.y); Near(3, p.z);
            Assert.Throws<System.Exception>(() => Matrixf4d.scaling(new Vectorf4d(1, 0, 1)).inverse());

            // The model view puts the camera at the origin, looking down -z at its target.
            var cam = new Camera(new Pointf4d(100, 100, 500), Pointf4d.ORIGO());
            var eye = cam.Position.getApplyTransform(cam.ModelView);
            var target = cam.LookAt.getApplyTransform(cam.ModelView);
            Near(0, eye.x); Near(0, eye.y); Near(0, eye.z);
            Near(0, target.x); Near(0, target.y); Near(-cam.distanceToObject, target.z);
        }

        [Fact]
        public void RotationTurnsRightHandedAboutTheAxisThroughAPoint()
        {
            var p = new Pointf4d(20, 0, 0).applyTransform(Matrixf4d.rotation(Mathf.HALF_PI, Vectorf4d.UP(), new Pointf4d(10, 0, 0)));
            Near(10, p.x); Near(0, p.y); Near(-10, p.z);

            // The axis is normalised first, and the caller's axis is left as it is.
            var axis = new Vectorf4d(0, 0, 2);
            var q = new Pointf4d(1, 0, 0).applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, axis));
            Near(0, q.x); Near(1, q.y);
            Near(2, axis.z);
        }

        [Fact]
        public void ProjectionSetsWToDepthOverTheLens()
        {
            var cam = new Camera();
            var p = new Pointf4d(100, 50, -1000).applyTransform(cam.PerspectiveProjection);
            Near(2, p.w);
            p.perspectiveDivide();
            Near(50, p.x); Near(25, p.y); Near(-1000, p.z);

            cam.Lens = Camera.LensType.TELESCOPIC;
            Near(1, new Pointf4d(0, 0, -700).applyTransform(cam.PerspectiveProjection).w);

            cam.Perspective = Camera.PerspectiveType.ORTHOGRAPHIC;
            Near(1, new Pointf4d(0, 0, -1000).applyTransform(cam.PerspectiveProjection).w);
        }
    }
}
