using System.Collections.Generic;
using System.Drawing;
using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    /* Implements common functionality like Screen clipping and Vertex mapping */
    public abstract class RendererBase
    {
        public bool backCulling;
        public bool screenClipping; //dont use yet

        protected Dictionary<Vertex, Vertex> vertexMap = new Dictionary<Vertex, Vertex>(); //Maps shape vertices to their screen co-ordinates
        protected Bitmap bmp;
        protected QuickMap qBmp;
        protected Matrixf4d screenTransform;
        protected Graphics graphTool;
        protected Pen pen;

        protected int SCREEN_HEIGHT;
        protected int SCREEN_WIDTH;

        protected ListC<Vertex> vertexList;
        protected ListC<Triangle> triangleList = new ListC<Triangle>();
        protected ListC<Segment> segmentList = new ListC<Segment>();


        public RendererBase(Bitmap bmp)
        {
            this.bmp = bmp;
            qBmp = new QuickMap(bmp);
            
            SCREEN_HEIGHT = bmp.Height;
            SCREEN_WIDTH = bmp.Width;
            graphTool = Graphics.FromImage(bmp);
            pen = new Pen(Color.Cyan, 1);
            backCulling = true;
            screenClipping = false;

            // The y axis is flipped so that up in world space means a smaller row, and the origin
            // is moved to the bitmap centre.
            Vectorf4d scale = new Vectorf4d(1,-1,1);
            Vectorf4d move = new Vectorf4d((float)(SCREEN_WIDTH / 2), (float)(SCREEN_HEIGHT / 2), 0);

            screenTransform = Matrixf4d.scaling(scale).translate(move);
        }

        public abstract Bitmap renderScene(Scene scene);



        protected bool facing(Triangle t)
        {
            return t.facing(Vectorf4d.BACK());
        }

        //How to render a line
        protected void drawLine(Segment s, AttributeBag attr)
        {

            qBmp.drawGradientLineU(s.v1.x, s.v1.y, s.v2.x, s.v2.y, s.v1.color, s.v2.color);
        }

        //How to render a triangle
        protected void drawTriangle(Triangle t, AttributeBag attr)
        {
            qBmp.drawGradientLineU(t.v1.x, t.v1.y, t.v2.x, t.v2.y, t.v1.color, t.v2.color);
            qBmp.drawGradientLineU(t.v2.x, t.v2.y, t.v3.x, t.v3.y, t.v2.color, t.v3.color);
            qBmp.drawGradientLineU(t.v3.x, t.v3.y, t.v1.x, t.v1.y, t.v3.color, t.v1.color);

            
        }  
        
    }


    //Wireframe mode
    public class WfRenderer : RendererBase
    {
        Frustum frustum;

        public WfRenderer(Bitmap bitmap)
            : base(bitmap)
        {
            // The viewspace is 2 pixels smaller than the bitmap to match the 2-pixel margin the
            // line drawing needs.
            frustum = new Frustum(new Viewspace(SCREEN_WIDTH-2, SCREEN_HEIGHT-2, -1f, -2000f), -500f);
        }

        public override Bitmap renderScene(Scene scene)
        {
            qBmp.lockBits();

            // The Bitmap is cleared through the locked bits: libgdiplus skips a GDI+ clear to black
            // once the bits have been written, which left every earlier frame on screen.
            for (int x = 0; x < SCREEN_WIDTH; x++)
                for (int y = 0; y < SCREEN_HEIGHT; y++)
                    qBmp.setPixelU(x, y, scene.theme.backgroundColor);

            Shape root = scene.RendererRoot;

            Matrixf4d mv = scene.camera.ModelView; //to turn Model space into Camera space
            Matrixf4d pcv = screenTransform * scene.camera.PerspectiveProjection; //model space into screen space
            renderRecurse(root, mv, pcv, scene.defaultAttr);

            qBmp.unlockBits();

            return qBmp.InnerBitmap;
        }

        protected void renderRecurse(Shape shape, Matrixf4d transform, Matrixf4d pcv, AttributeBag attr)
        {
            // These shared buffers are cleared on every recursion, so a shape's lists must be
            // drawn before its children are visited.
            vertexMap.Clear();
            triangleList.Clear();
            segmentList.Clear();

            Vertex v;

            // The parent transform is multiplied by the shape's own, so children inherit every
            // ancestor's transform.
            transform *= shape.Transform;
            attr = shape.attr.getMerge(attr);
            
            foreach (Vertex vertex in shape.Vertices)
            {
                v = vertex.clone();
                v.applyTransform(transform);
                v.color = v.hasColor ? v.color : (uint)attr["color"];
                // The dictionary is keyed on the original vertex, so a duplicate vertex in
                // shape.Vertices would throw.
                vertexMap.Add(vertex, v);
            }

            foreach (Triangle t in shape.Triangles) //remap
                triangleList.Add(t.cloneRemap(vertexMap));

            foreach (Segment s in shape.Segments) //remap
                segmentList.Add(s.cloneRemap(vertexMap));

            /*
             * Clip, then Transform all vertices
             **/

            vertexList = new ListC<Vertex>(vertexMap);

            // Clipping happens in camera space, before projection, so vertices behind the camera
            // never go through perspectiveDivide.
            triangleList = frustum.clipTriangles(ref triangleList,ref vertexList);
            segmentList = frustum.clipSegements(ref segmentList,ref vertexList);

            // Every vertex is projected once, including any vertices added by clipping.
            vertexList.ForEach(vert => vert.applyTransform(pcv).perspectiveDivide());
            
            triangleList.ForEach(t => { 
                // With backCulling on, triangles for which facing returns true against BACK are
                // skipped; only the others are drawn.
                if(!(backCulling && facing(t))) 
                drawTriangle(t, attr);
            });

            

            segmentList.ForEach(s => { 
                drawLine(s, attr);
            });

            // Children get the accumulated transform and merged attributes but rebuild their own
            // lists.
            shape.ForEach(s=>{renderRecurse(s, transform, pcv,attr);}); //Recursively repeat the process
        }
    }

}
