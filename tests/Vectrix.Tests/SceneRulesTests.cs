/*
 * Checks the scene rules the main window relies on: camera zoom, pan, snap and roll, frustum
 * clipping of triangles and segments, gradient lines running off the bitmap, shape cloning and
 * appending, and mesh-designer stepping. Each test builds its own objects. List wraps vertices in
 * the ListC that the clipper takes by ref.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Vectrix.VxLib;
using Vectrix.VxLib.Bitmapping;
using Xunit;

namespace Vectrix.Tests
{
    /// <summary>
    /// The rules the main window's jobs rest on: camera moves, clipping, line drawing, cloning and
    /// appending shapes, and the mesh designer's steps.
    /// </summary>
    public class SceneRulesTests
    {
        [Fact]
        public void CameraMovesKeepWhatTheyShouldKeep()
        {
            var cam = new Camera(new Pointf4d(0, 0, 400), new Pointf4d(10, 0, 0));
            var dir = (cam.LookAt - cam.Position).normalize();
            // Zooming by 0.5 halves the distance to the target, measured against a fresh camera,
            // and keeps the view direction.
            cam.zoom(0.5f);
            Assert.Equal(cam.distanceToObject, new Camera(new Pointf4d(0, 0, 400), new Pointf4d(10, 0, 0)).distanceToObject / 2, 2);
            Assert.Equal(dir.x, (cam.LookAt - cam.Position).normalize().x, 4);

            // Panning moves the camera and its target alike, so the view direction stays.
            var view = cam.ModelView.clone();
            // The target moves from x 10, y 0 to x -20, y 40, so each axis is shifted by the
            // negated amount given.
            cam.pan(30, -40);
            Assert.Equal(-20, cam.LookAt.x, 3);
            Assert.Equal(40, cam.LookAt.y, 3);
            // Only the upper 3 by 3 block is compared, since the pan moves the camera itself.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Assert.Equal(view[i, j], cam.ModelView[i, j], 4);

            // Snapping keeps the distance to the old target and then looks at the origin.
            float d = cam.distanceToObject;
            // After the snap the camera sits on the y axis at the old distance, with its target at
            // x 0.
            cam.snapToPlane(Camera.CamPreset.XZ_PLANE);
            Assert.Equal(d, cam.Position.y, 2);
            Assert.Equal(0, cam.LookAt.x);

            // Roll turns about the viewing axis: looking along -X, a quarter turn lays the point
            // above the target on the horizontal.
            cam = new Camera(new Pointf4d(400, 0, 0), Pointf4d.ORIGO());
            cam.roll(Mathf.HALF_PI);
            var above = new Pointf4d(0, 100, 0).applyTransform(cam.ModelView);
            Assert.Equal(100, above.x, 2);
            Assert.Equal(0, above.y, 2);
        }

        static ListC<Vertex> List(params Vertex[] vs)
        {
            var l = new ListC<Vertex>();
            l.AddRange(vs);
            return l;
        }

        [Fact]
        public void FrustumKeepsCutsAndDrops()
        {
            // The assertions below show a near plane at z -1 and a far plane at z -2000, matching
            // the Viewspace depths.
            var frustum = new Frustum(new Viewspace(398, 298, -1, -2000), -500);
            Vertex a = new Vertex(0, 0, -100), b = new Vertex(0.1f, 0, -100), behind = new Vertex(0, 0.1f, 100);
            var verts = List(a, b, behind);
            var tris = new ListC<Triangle> { new Triangle(a, b, behind) };

            // What stays lies in front of the near plane, and every corner is in the vertex list
            // so that it is projected.
            tris = frustum.clipTriangles(ref tris, ref verts);
            Assert.NotEmpty(tris);
            Assert.DoesNotContain(verts, v => v == behind);
            Assert.All(verts, v => Assert.True(v.z <= -1 + 1e-3f));
            Assert.All(tris, t => Assert.Contains(verts, v => v == t.v3));

            var far = new Vertex(0, 0, -3000) { normal = Vectorf4d.RIGHT() };
            var inside = new Vertex(0, 0, -1000) { normal = Vectorf4d.UP() };
            verts = List(inside, far);
            var segs = new ListC<Segment> { new Segment(inside, far) };
            segs = frustum.clipSegements(ref segs, ref verts);
            // The inside end is kept as the same object, while the far end at -3000 becomes a new
            // vertex on the far plane.
            Assert.Same(inside, segs.Single().v1);
            Assert.Equal(-2000, segs.Single().v2.z, 1);
            // The cut point lies halfway, and so does its normal.
            Assert.Equal(0.5f, segs.Single().v2.normal.x, 3);
            Assert.Equal(0.5f, segs.Single().v2.normal.y, 3);

            // A triangle wholly behind the eye is dropped with its vertices.
            Vertex p = new Vertex(0, 0, 10), q = new Vertex(5, 0, 10), r = new Vertex(0, 5, 10);
            verts = List(p, q, r);
            tris = new ListC<Triangle> { new Triangle(p, q, r) };
            Assert.Empty(frustum.clipTriangles(ref tris, ref verts));
            Assert.Empty(verts);
        }

        [Fact]
        public void GradientLinesSkipPixelsOutsideTheBitmap()
        {
            // A new 24-bit bitmap starts black, which the assertions treat as the untouched
            // colour.
            var bmp = new Bitmap(10, 10, PixelFormat.Format24bppRgb);
            var q = new QuickMap(bmp);
            q.lockBits();
            uint black = ARGB.fromColor(Color.Black), white = ARGB.fromColor(Color.White);
            // Both lines reach well past the edges, and only the in-bitmap pixels of row 2 and
            // column 5 get painted.
            q.drawGradientLineU(-5, 2, 14, 2, white, white);
            q.drawGradientLineU(5, -20, 5, 30, white, white);
            // A zero-length edge: 0 / 0 gives a NaN coordinate, which is skipped on every processor.
            q.drawGradientLineU(7, 7, 7, 7, white, white);
            Assert.Equal(white, q.getPixelU(0, 2));
            Assert.Equal(white, q.getPixelU(9, 2));
            Assert.Equal(white, q.getPixelU(5, 9));
            Assert.Equal(black, q.getPixelU(9, 1));
            Assert.Equal(black, q.getPixelU(0, 3));
            Assert.Equal(black, q.getPixelU(0, 7));
            q.unlockBits();
        }

        [Fact]
        public void CloneCopiesGeometryTransformAndChildren()
        {
            var quad = new QuadShape(10, 2, 2);
            quad.addShape(new SphereShape(5, 4, 4));
            quad.Transform.translate(1, 2, 3);
            var copy = quad.clone();

            Assert.IsType<QuadShape>(copy);
            Assert.Equal(quad.Vertices.Count, copy.Vertices.Count);
            // No vertex object is shared, and each copied triangle points into the copy's own
            // vertex list.
            Assert.Empty(copy.Vertices.Intersect(quad.Vertices));
            Assert.All(copy.Triangles, t => Assert.Contains(copy.Vertices, v => v == t.v1));
            Assert.Equal(quad.Transform.ToStringSpecial(), copy.Transform.ToStringSpecial());
            Assert.NotSame(quad.Transform, copy.Transform);
            Assert.Same(copy, copy[0].parentShape);
            Assert.NotSame(quad[0], copy[0]);
        }

        [Fact]
        public void AppendMergesAfterTheExistingVertices()
        {
            var box = new SimpleBox3dShape(2);
            var tri = new TriangleShape(new Vertex(0, 0, 0), new Vertex(1, 0, 0), new Vertex(0, 1, 0));
            box.append(tri);
            // The box's 8 vertices come first, then 3 copies of the triangle's, so the triangle's
            // second vertex lands at index 9.
            Assert.Equal(11, box.Vertices.Count);
            Assert.Same(box.Vertices[9], box.Triangles.Single().v2);
            Assert.NotSame(tri.Vertices[1], box.Vertices[9]);
            Assert.Same(tri.Vertices[1], tri.Triangles[0].v2);

            var normal = box.Triangles[0].getNormal();
            box.appendMirror();
            // appendMirror doubles the vertices to 22, and the mirrored triangle at index 1 faces
            // the opposite way in z.
            Assert.Equal(22, box.Vertices.Count);
            Assert.Equal(-normal.z, box.Triangles[1].getNormal().z, 4);
        }

        [Fact]
        public void MeshDesignerStepsWrapBothWays()
        {
            var quad = new QuadShape(10, 1, 1);
            var md = new MeshDesigner(quad);
            // From index 0, ten steps back over the quad's four vertices wrap to vertex 2.
            md.stepBackward(10);
            md.toggleSelection();
            md.editColor(1);
            Assert.Equal(1u, quad.Vertices[2].color);

            // Seven steps forward from vertex 2 wrap to vertex 1.
            md.stepForward(7);
            md.toggleSelection();
            md.editColor(2);
            Assert.Equal(2u, quad.Vertices[1].color);

            md.SelectionType = MeshDesigner.SelectType.FACE;
            // In face mode, with two faces, five steps back from 0 wrap to face 1.
            md.stepBackward(5);
            md.toggleSelection();
            md.editColor(3);
            Assert.Equal(3u, quad.Triangles[1].v1.color);
        }
    }
}
