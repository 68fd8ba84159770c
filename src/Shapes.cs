/*
 * Builds concrete geometry. Simple shapes place their vertices directly and join them with
 * segments or triangles. Parametric shapes sample a function over the unit square into a grid of
 * vertices (tesselate), turn that grid into segments or triangles (triangulate), then scale and
 * place the result. Rigid solids copy finished parts into one shape with append. Boxes, cubes and
 * parametric shapes start from unit coordinates and get their size from a final applyTransform.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Vectrix.VxLib {
    public class SegmentShape : Shape {
        /// <summary>
        /// The passed vertices are stored as given, not copied, so the shape shares them with the
        /// caller.
        /// </summary>
        public SegmentShape(Vertex v1, Vertex v2) {
            Vertices.Add(v1);
            Vertices.Add(v2);
            Segments.Add(new Segment(v1, v2));
        }
        public SegmentShape(SegmentShape ss) : base(ss) { }

        public override Shape clone() { return new SegmentShape(this); }
    }

    public class TriangleShape : Shape {
        public TriangleShape(Vertex v1, Vertex v2, Vertex v3) {
            Vertices.Add(v1);
            Vertices.Add(v2);
            Vertices.Add(v3);
            Triangles.Add(new Triangle(v1, v2, v3));
        }
        public TriangleShape(TriangleShape ts) : base(ts) { }

        public override Shape clone() { return new TriangleShape(this); }
    }

    public sealed class SimpleBox2dShape : CompositeShape {
        /// <summary>
        /// Scales a unit square by the side lengths and shifts it by half of each side. With sides
        /// 4 and 2 and the scale taking effect first, corner (1,1,0) ends at (2,1,0), centring the
        /// square on the origin.
        /// </summary>
        public SimpleBox2dShape(float xSide, float ySide) : this(new Vertex(0, 0, 0), new Vertex(1, 0, 0), new Vertex(1, 1, 0), new Vertex(0, 1, 0)) {
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(xSide, ySide, 1)).translate(new Vectorf4d(-xSide / 2, -ySide / 2, 0)));
        }

        public SimpleBox2dShape(float side) : this(side, side) { }
        public SimpleBox2dShape(Vertex v1, Vertex v2, Vertex v3, Vertex v4) : base() {
            Vertices.Add(v1);
            Vertices.Add(v2);
            Vertices.Add(v3);
            Vertices.Add(v4);
            // Wire outline only: four segments round the corners in order, with no triangles.
            Segments.Add(new Segment(v1, v2));
            Segments.Add(new Segment(v2, v3));
            Segments.Add(new Segment(v3, v4));
            Segments.Add(new Segment(v4, v1));
            attrNoInherit["label"] = "SimpleBox2d";
        }

        private SimpleBox2dShape(SimpleBox2dShape sb) : base(sb) { }

        public override Shape clone() { return new SimpleBox2dShape(this); }
    }

    public sealed class SimpleBox3dShape : CompositeShape {
        public SimpleBox3dShape(float xSide, float ySide, float zSide) : this(new Vertex(0, 0, 0), new Vertex(1, 0, 0), new Vertex(1, 1, 0), new Vertex(0, 1, 0), new Vertex(0, 0, 1), new Vertex(1, 0, 1), new Vertex(1, 1, 1), new Vertex(0, 1, 1)) {
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(xSide, ySide, zSide)).translate(new Vectorf4d(-xSide / 2, -ySide / 2, -zSide / 2)));
        }

        public SimpleBox3dShape(float side) : this(side, side, side) { }
        public SimpleBox3dShape(Vertex v1, Vertex v2, Vertex v3, Vertex v4, Vertex v5, Vertex v6, Vertex v7, Vertex v8) : base() {
            Vertices.Add(v1);
            Vertices.Add(v2);
            Vertices.Add(v3);
            Vertices.Add(v4);
            Vertices.Add(v5);
            Vertices.Add(v6);
            Vertices.Add(v7);
            Vertices.Add(v8);
            // Twelve edges: the z = 0 loop, the z = 1 loop, then the four uprights joining them.
            Segments.Add(new Segment(v1, v2));
            Segments.Add(new Segment(v2, v3));
            Segments.Add(new Segment(v3, v4));
            Segments.Add(new Segment(v4, v1));
            Segments.Add(new Segment(v5, v6));
            Segments.Add(new Segment(v6, v7));
            Segments.Add(new Segment(v7, v8));
            Segments.Add(new Segment(v8, v5));
            Segments.Add(new Segment(v1, v5));
            Segments.Add(new Segment(v2, v6));
            Segments.Add(new Segment(v3, v7));
            Segments.Add(new Segment(v4, v8));
            // Stores "type" rather than "label", so the label stays the default set by Shape.
            attrNoInherit["type"] = "SimpleBox3d";
        }

        private SimpleBox3dShape(SimpleBox3dShape sb) : base(sb) { }

        public override Shape clone() { return new SimpleBox3dShape(this); }
    }

    public sealed class SimpleGridShape : CompositeShape {
        public SimpleGridShape(float side, int res) : base() {
            int i = 0;
            // Draws res + 1 lines each way, spanning 0 to side with no centring. Side 10 and res 2
            // give lines at 0, 5 and 10: six segments with twelve vertices, since append copies
            // each segment's own vertices. res must be positive; zero makes the first coordinate
            // 0/0, which is NaN.
            while (i <= res) {
                append(new SegmentShape(new Vertex(i * side / res, 0, 0), new Vertex(i * side / res, side, 0)));
                append(new SegmentShape(new Vertex(0, i * side / res, 0), new Vertex(side, i * side / res, 0)));
                i++;
            }
            attrNoInherit["type"] = "SimpleGrid";
        }

        private SimpleGridShape(SimpleGridShape sg) : base(sg) { }

        public override Shape clone() { return new SimpleGridShape(this); }
    }

    public sealed class SimpleCubeShape : CompositeShape {
        private SimpleCubeShape(SimpleCubeShape sb) : base(sb) { }
        public SimpleCubeShape(int side) : this(new Vertex(0, 0, 0), new Vertex(1, 0, 0), new Vertex(1, 1, 0), new Vertex(0, 1, 0), new Vertex(0, 0, 1), new Vertex(1, 0, 1), new Vertex(1, 1, 1), new Vertex(0, 1, 1)) {
            // side is an integer, so the half shift divides by 2f to keep odd sides exact: side 3
            // shifts by -1.5, not -1.
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(side, side, side)).translate(new Vectorf4d(-side / 2f, -side / 2f, -side / 2f)));
        }
        public SimpleCubeShape(Vertex v1, Vertex v2, Vertex v3, Vertex v4, Vertex v5, Vertex v6, Vertex v7, Vertex v8) {
            Vertices.Add(v1);
            Vertices.Add(v2);
            Vertices.Add(v3);
            Vertices.Add(v4);
            Vertices.Add(v5);
            Vertices.Add(v6);
            Vertices.Add(v7);
            Vertices.Add(v8);

            // Two triangles per face, in the order z = 0, z = 1, y = 1, y = 0, x = 1, x = 0.
            Triangles.Add(new Triangle(v1, v4, v3));
            Triangles.Add(new Triangle(v1, v3, v2));
            Triangles.Add(new Triangle(v5, v6, v7));
            Triangles.Add(new Triangle(v5, v7, v8));
            Triangles.Add(new Triangle(v8, v7, v3));
            Triangles.Add(new Triangle(v8, v3, v4));
            Triangles.Add(new Triangle(v2, v6, v5));
            Triangles.Add(new Triangle(v2, v5, v1));
            Triangles.Add(new Triangle(v7, v6, v2));
            Triangles.Add(new Triangle(v7, v2, v3));
            Triangles.Add(new Triangle(v1, v5, v8));
            Triangles.Add(new Triangle(v1, v8, v4));

            attrNoInherit["label"] = "SimpleCube";
        }

        public SimpleCubeShape asColorCube() {
            // Colours follow the unit-cube corner order: x adds blue, y adds red and z adds green,
            // so (1,1,0) is fuchsia, (1,0,1) aqua, (0,1,1) yellow and (1,1,1) white. It indexes
            // Vertices directly, so it expects the eight vertices in constructor order.
            Vertices[0].color = ARGB.fromColor(Color.Black);
            Vertices[1].color = ARGB.fromColor(Color.Blue);
            Vertices[2].color = ARGB.fromColor(Color.Fuchsia);
            Vertices[3].color = ARGB.fromColor(Color.Red);
            Vertices[4].color = ARGB.fromColor(Color.Green);
            Vertices[5].color = ARGB.fromColor(Color.Aqua);
            Vertices[6].color = ARGB.fromColor(Color.White);
            Vertices[7].color = ARGB.fromColor(Color.Yellow);
            return this;
        }

        public override Shape clone() { return new SimpleCubeShape(this); }
    }

    public abstract class MeshShape : Shape {
        public enum MeshConnectSingleType {
            TOPS,
            TOP_TO_BOTTOM,
            /// <summary>
            /// Connects the right-most column to the left-most column.
            /// </summary>
            RIGHT_TO_LEFT
        }
        public enum MeshConnectDualType {
            TO_RIGHT,
            TO_TOP
        }

        public enum TriangulateType {
            /// <summary>
            /// Line mesh using segments between adjacent vertices.
            /// </summary>
            LINE_MESH,
            /// <summary>
            /// Polygon mesh using triangles of adjacent vertices.
            /// </summary>
            POLYGON_MESH
        }

        /// <summary>
        /// Grid of vertices indexed [column][row]. Triangulation reads mesh[i + 1][j] for every row
        /// of column i, so the columns are expected to have equal lengths.
        /// </summary>
        public Vertex[][] mesh;
        TriangulateType triangulateType = TriangulateType.POLYGON_MESH;

        protected MeshShape(MeshShape ms) : base(ms) {
            // The copied mesh holds fresh vertex clones, separate from those the base copy made
            // for Vertices. They become the shape's geometry only if triangulate runs again.
            copy2dArray(ms.mesh, ref mesh);
            this.triangulateType = ms.triangulateType;
        }

        protected MeshShape() : base() { }

        /// <summary>
        /// Changing the type rebuilds the geometry from mesh at once, provided a mesh exists.
        /// </summary>
        public TriangulateType TesselateType {
            get => triangulateType;
            set {
                triangulateType = value;
                if (mesh != null) triangulate();
            }
        }

        protected void triangulate() {
            // Clears first so the rebuild does not pile new elements onto old ones. Any seam
            // merged by meshConnect returns, because mesh still holds the unmerged column.
            clear();
            switch (triangulateType) {
                case TriangulateType.LINE_MESH:
                    triangulateLines();
                    break;
                case TriangulateType.POLYGON_MESH:
                    triangulateTriangles();
                    break;
            }
        }

        private void triangulateLines() {
            var xRes = mesh.GetLength(0);
            for (var i = 0; i < xRes; i++) {
                var yRes = mesh[i].GetLength(0);
                for (var j = 0; j < yRes; j++) {
                    Vertices.Add(mesh[i][j]);
                    // Each vertex links to its neighbour in the next column and in the next row,
                    // so a 3 by 3 grid yields 12 segments.
                    if (i < xRes - 1) Segments.Add(new Segment(mesh[i][j], mesh[i + 1][j]));
                    if (j < yRes - 1) Segments.Add(new Segment(mesh[i][j], mesh[i][j + 1]));
                }
            }
        }

        private void triangulateTriangles() {
            var xRes = mesh.GetLength(0);
            for (var i = 0; i < xRes; i++) {
                var yRes = mesh[i].GetLength(0);
                for (int j = 0; j < yRes; j++) {

                    Vertices.Add(mesh[i][j]);
                    // Each cell, with corners (i, j) and (i + 1, j + 1), is split along its (i +
                    // 1, j) to (i, j + 1) diagonal into two triangles; a 3 by 3 grid gives 8.
                    if (i < xRes - 1 && j < yRes - 1) {
                        Triangles.Add(new Triangle(mesh[i][j], mesh[i + 1][j], mesh[i][j + 1]));
                        Triangles.Add(new Triangle(mesh[i + 1][j], mesh[i + 1][j + 1], mesh[i][j + 1]));
                    }
                }
            }
        }

        /// <summary>
        /// Each vertex is cloned, so the copy does not share vertices with the source. A null
        /// source leaves to untouched.
        /// </summary>
        protected static void copy2dArray(Vertex[][] from, ref Vertex[][] to) {
            if (from != null) {
                to = new Vertex[from.GetLength(0)][];
                for (int i = 0; i < from.GetLength(0); i++) {
                    to[i] = new Vertex[from[i].GetLength(0)];
                    for (int j = 0; j < from[i].GetLength(0); j++)
                        to[i][j] = from[i][j].clone();
                }
            }
        }

        public void meshConnect(MeshConnectSingleType ct) {
            Vertex v;
            switch (ct) {
                // Closes the seam of a surface that wraps round. For each row, the last column's
                // vertex is dropped from Vertices, and triangles using it are pointed at the first
                // column's vertex in that row. Only triangles are re-pointed.
                case MeshConnectSingleType.RIGHT_TO_LEFT:
                    var xRes = mesh.GetLength(0);
                    // The row count is taken from the first column.
                    var yRes = mesh[0].GetLength(0);
                    for (var i = 0; i < yRes; i++) {
                        v = mesh[xRes - 1][i];
                        Vertices.Remove(v);
                        // ForEach runs synchronously inside this iteration, so the lambda sees the
                        // current row index i.
                        Triangles.ForEach(t => { t.tryReplace(v, mesh[0][i]); });
                    }
                    break;
                case MeshConnectSingleType.TOP_TO_BOTTOM:
                    break;
            }
        }
    }


    public abstract class ParametricShape : MeshShape {
        public abstract Vertex getVertexAt(float x, float y);
        protected ParametricShape(ParametricShape ps) : base(ps) { }
        protected ParametricShape() : base() { }

        protected Vertex[][] tesselate(ParametricShape ps, int xRes, int yRes) {
            // Samples (xRes + 1) × (yRes + 1) points so that both edges of the unit square are
            // included: xRes 4 gives x = 0, 0.25, 0.5, 0.75 and 1. Each vertex also gets (x, y) as
            // its texture coordinate.
            Vertex[][] ret = new Vertex[xRes + 1][];
            Vertex vert;
            float x, y;
            for (var i = 0; i <= xRes; i++) {
                x = (float)i / xRes;
                ret[i] = new Vertex[yRes + 1];
                for (var j = 0; j <= yRes; j++) {
                    y = (float)j / yRes;
                    // Calls getVertexAt on ps, the shape passed in; the constructors here pass
                    // this.
                    vert = ps.getVertexAt(x, y);
                    vert.texel = new Pointf2d(x, y);
                    ret[i][j] = vert;
                }
            }
            return ret;
        }
    }

    public class QuadShape : ParametricShape {
        protected QuadShape(QuadShape qs) : base(qs) { }
        public QuadShape() : base() {
            attrNoInherit["label"] = "Quad";
        }
        /// <summary>
        /// Uses the given array as is, without copying, so the shape's geometry shares its vertices
        /// with the caller.
        /// </summary>
        public QuadShape(Vertex[][] mesh) : this() {
            this.mesh = mesh;
            triangulate();
        }
        public QuadShape(float side, int xRes, int yRes) : this() {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            // Scales the unit quad to side and shifts it by half a side in x and y, as the box
            // shapes do.
            applyTransform(Matrixf4d.scaling(new Vectorf4d(side, side, 1)).translate(new Vectorf4d(-side / 2, -side / 2, 0)));
        }


        public override Vertex getVertexAt(float x, float y) {
            return new Vertex(x, y, 0);
        }
        public override Shape clone() { return new QuadShape(this); }
    }

    public class SphereShape : ParametricShape {
        

        public SphereShape(float radius, int xRes, int yRes) {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(radius, radius, radius)));
            attrNoInherit["label"] = "Sphere";
        }
        protected SphereShape(SphereShape ss) : base(ss) { }

        public override Vertex getVertexAt(float x, float y) {
            // u runs from 0 to π from pole to pole, and v from 0 to 2π around the axis. x = 0
            // gives (0, -1, 0), x = 1 gives (0, 1, 0), and x = 0.5, y = 0 gives (1, 0, 0). Every
            // sample in the first and last columns lands on a pole, and rows y = 0 and y = 1
            // coincide without being merged.
            float u = Mathf.PI * x,
                v = 2 * Mathf.PI * y;
            return new Vertex(Mathf.Sin(u) * Mathf.Cos(v), -Mathf.Cos(u), Mathf.Sin(u) * Mathf.Sin(v));
        }
        public override Shape clone() { return new SphereShape(this); }
    }

    public class CircleShape : ParametricShape {
        protected CircleShape(CircleShape cs) : base(cs) { }
        public CircleShape(float radius, int xRes, int yRes) : base() {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(radius, radius, 1)));
            attrNoInherit["label"] = "Circle";
        }

        public override Vertex getVertexAt(float x, float y) {
            // x gives the angle and y the distance from the centre, so the disc lies in the xy
            // plane and the whole y = 0 row collapses to the centre. x = 0.25, y = 1 gives (1, 0,
            // 0).
            var u = 2 * Mathf.PI * x;
            return new Vertex(y * Mathf.Sin(u), y * Mathf.Cos(u), 0);
        }
        public override Shape clone() { return new CircleShape(this); }
    }

    public class ConeShape : ParametricShape {
        public ConeShape(float radius, float height, int xRes, int yRes) : base() {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            // Must follow triangulate, which builds the triangles this re-points. The x = 0 and x
            // = 1 columns sit at the same angle, so merging them closes the seam.
            meshConnect(MeshConnectSingleType.RIGHT_TO_LEFT);
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(radius, height, radius)));
            attrNoInherit["label"] = "Cone";
        }
        protected ConeShape(ConeShape cs) : base(cs) { }

        public override Vertex getVertexAt(float x, float y) {
            var u = 2 * Mathf.PI * x;
            // The radius shrinks as 1 - y while the height rises as y: y = 0 is the unit-radius
            // base at height 0, and y = 1 is the apex at (0, 1, 0).
            return new Vertex(((-y) + 1) * Mathf.Sin(u), y, ((-y) + 1) * Mathf.Cos(u));
        }
        public override Shape clone() { return new ConeShape(this); }
    }

    public class CylinderShape : ParametricShape {
        public CylinderShape(float radius, float height, int xRes, int yRes) : base() {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(radius, height, radius)));
            attrNoInherit["label"] = "Cylinder";
        }
        protected CylinderShape(CylinderShape cs) : base(cs) { }

        public override Vertex getVertexAt(float x, float y) {
            var u = 2 * Mathf.PI * x;
            // Unit radius with height 0 to 1. The seam columns at x = 0 and x = 1 coincide but
            // remain separate vertices.
            return new Vertex(Mathf.Sin(u), y, Mathf.Cos(u));
        }
        public override Shape clone() { return new CylinderShape(this); }
    }

    public class SineQuadShape : ParametricShape {
        protected SineQuadShape(SineQuadShape qs) : base(qs) { }
        public SineQuadShape(float side, float height, int xRes, int yRes) : base() {
            mesh = tesselate(this, xRes, yRes);
            triangulate();
            // Scales to side by side with the given height and shifts only x and z by half a side,
            // so the base stays at y = 0.
            applyTransform(Matrixf4d.identity().scale(new Vectorf4d(side, height, side)).translate(new Vectorf4d(-side / 2, 0, -side / 2)));
            attrNoInherit["label"] = "SineQuad";
        }

        public override Vertex getVertexAt(float x, float y) {
            float u = Mathf.PI * x,
                v = Mathf.PI * y;
            // Height is sin(πx)·sin(πy): 0 along all four edges and 1 at the centre x = y = 0.5,
            // scaled later by height. The parameters land swapped, y on the x axis and x on the z
            // axis.
            return new Vertex(y, Mathf.Sin(u) * Mathf.Sin(v), x);
        }
        public override Shape clone() { return new SineQuadShape(this); }
    }

    public sealed class RigidConeShape : CompositeShape {
        private RigidConeShape(RigidConeShape rc) : base(rc) { }
        public RigidConeShape(float radius, float height, int xRes, int yRes) : base() {
            append(new ConeShape(radius, height, xRes, yRes));
            // The cap reuses xRes for both resolutions, so it has as many rings as steps around. A
            // quarter turn about the RIGHT axis lays the xy disc in the xz plane at y = 0, under
            // the cone's base.
            CircleShape c = new CircleShape(radius, xRes, xRes);
            append(c.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.RIGHT())));
            attrNoInherit["label"] = "Rigid cone";
        }

        public override Shape clone() { return new RigidConeShape(this); }
    }

    public sealed class RigidCylinderShape : CompositeShape {
        public RigidCylinderShape(float radius, float height, int xRes, int yRes) : base() {
            append(new CylinderShape(radius, height, xRes, yRes));
            CircleShape c = new CircleShape(radius, xRes, xRes);
            append(c.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.RIGHT())));
            // c already carries the first rotation, since applyTransform changes it in place. This
            // call turns it a further half turn and shifts it along y by height to cap the top.
            // The first cap is unaffected because append stored copies.
            append(c.applyTransform(Matrixf4d.identity().rotate(Mathf.PI, Vectorf4d.RIGHT()).translate(new Vectorf4d(0, height, 0))));
            attrNoInherit["label"] = "Rigid cylinder";
        }

        private RigidCylinderShape(RigidCylinderShape rc) : base(rc) { }

        public override Shape clone() { return new RigidCylinderShape(this); }
    }
}
