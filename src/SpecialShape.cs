/*
 * Helper composites. AxisSetShape builds colored segments for the three axes, with an optional
 * grid and cone tips. SelectorShape draws corner marks of a slightly enlarged bounding box around
 * a target, follows the target's global transform on update, and rebuilds the marks when the
 * target needs an update.
 */
using System;

using System.Drawing;
using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib
{
    //A CompositeShape which represents the axis 
    public sealed class AxisSetShape : CompositeShape
    {
        public AxisSetShape(Vectorf4d axis, bool signed, bool showGrid, uint gridCol, bool showArrows)
        {
            // When signed, each axis runs from -axis to +axis, otherwise from 0; axis.y = 100
            // gives (0, -100, 0) to (0, 100, 0), or (0, 0, 0) to (0, 100, 0).
            int sign = signed ? -1 : 0;
            attrNoInherit["label"] = "AxisSet";
            attr["shader"]=PxRenderer.ShadingType.GOURAUD;

            //Create Grid
            if (showGrid)
            {
                float t = Mathf.Max(axis.x, axis.z);
                // The grid spans 2t, where t is the larger of axis.x and axis.z, and its second
                // argument is that span over 20; t = 200 gives 400 and 20.
                Shape grid = new SimpleGridShape(2 * t, (int)(2 * t) / 20);
                grid.attr["color"] = gridCol;
                grid.applyTransform(Matrixf4d.identity().translate(t * (Vectorf4d.DOWN() + Vectorf4d.LEFT()))
                                                        .rotate(Mathf.HALF_PI, Vectorf4d.LEFT()));
                addShape(grid);
            }

            //Create y-axis
            CompositeShape yaxis = new CompositeShape();
            // The color is set in the axis composite's attr, which the renderer merges down the
            // tree, so the segment and arrow below are drawn in it unless their vertices carry
            // their own color.
            yaxis.attr["color"] = ARGB.fromColor(Color.Green);
            yaxis.attrNoInherit["label"] = "Y-axis";
            yaxis.append(new SegmentShape(new Vertex(0, sign * axis.y, 0),
                                          new Vertex(0, axis.y, 0)));


            //Create x-axis
            CompositeShape xaxis = new CompositeShape();
            xaxis.attr["color"] = ARGB.fromColor(Color.Red);
            xaxis.attrNoInherit["label"] = "X-axis";
            xaxis.append(new SegmentShape(new Vertex(sign * axis.x, 0, 0),
                                          new Vertex(axis.x, 0, 0)));

            //Create z-axis
            CompositeShape zaxis = new CompositeShape();
            zaxis.attr["color"] = ARGB.fromColor(Color.Blue);
            zaxis.attrNoInherit["label"] = "Z-axis";
            zaxis.append(new SegmentShape(new Vertex(0, 0, sign * axis.z),
                                          new Vertex(0, 0, axis.z)));

            if (showArrows)
            {
                // One cone serves all three tips: the y tip is moved to axis.y, while the x and z
                // tips are only rotated.
                Shape arrow = new RigidConeShape(10, 20, 5, 2);
                yaxis.append(arrow.applyTransform(Matrixf4d.identity().translate(new Vectorf4d(0, axis.y, 0))));
                xaxis.append(arrow.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.FORWARD())));
                zaxis.append(arrow.applyTransform(Matrixf4d.identity().rotate(Mathf.HALF_PI, Vectorf4d.DOWN())));

            }
            addShape(yaxis);
            addShape(xaxis);
            addShape(zaxis);
        }

        private AxisSetShape(AxisSetShape ax)
            :base(ax)
        {}
        
    }

    //A CompositeShape which renders a selector-box. 
    public sealed class SelectorShape : CompositeShape
    {
        Shape targetShape;
        float lineReduceFactor=0.2f; //the fraction of width of the selector bounding box of lines that will be rendered(on each corner.)

        public SelectorShape(Shape targetShape)
        {
            attr["color"] = ARGB.fromColor(Color.LightYellow);
            attr["linewidth"] = 2;
            attr["shader"] = PxRenderer.ShadingType.GOURAUD;
            attrNoInherit["label"] = "Selector";
            TargetShape = targetShape;
            needUpdate = true;
        }

        public Shape TargetShape
        {
            get { return targetShape; }

            // Setting the target rebuilds the marks at once, and encapsulate reads the target, so
            // it must not be null.
            set { targetShape = value; encapsulate(); }
        }


        public override void update()
        {
            // The transform is copied from the target on every update, but the marks are rebuilt
            // only when the target reports needUpdate.
            Transform = targetShape.GlobalTransform;
            if (targetShape.needUpdate)
                encapsulate();
        }

        //Reconstructs the Selector around the current target shape.
        public void encapsulate()
        {
            // Old marks are cleared first, so a target with no core vertices leaves the selector
            // empty.
            clear();

            if (targetShape.CoreVertices.Count > 0)
            {
                Pointf4d max = targetShape.getConvexMax();
                Pointf4d min = targetShape.getConvexMin();
                // The box grows by 1/20 of its size on every side; x from 0 to 100 gives delta 5
                // and a box from -5 to 105.
                Pointf4d delta = (new Pointf4d(max.x - min.x, max.y - min.y, max.z - min.z)) / 20f;//used to slightly expand the bounding box

                max += delta;
                min += -delta;

                //append only the corner fractions (lineReduceFactor) of each edge

                    appendPartialLine(new Pointf4d(max.x, max.y, max.z), new Pointf4d(max.x, min.y, max.z));
                    appendPartialLine(new Pointf4d(max.x, min.y, max.z), new Pointf4d(min.x, min.y, max.z));
                    appendPartialLine(new Pointf4d(min.x, min.y, max.z), new Pointf4d(min.x, max.y, max.z));
                    appendPartialLine(new Pointf4d(min.x, max.y, max.z), new Pointf4d(max.x, max.y, max.z));

                    appendPartialLine(new Pointf4d(max.x, max.y, min.z), new Pointf4d(max.x, min.y, min.z));
                    appendPartialLine(new Pointf4d(max.x, min.y, min.z), new Pointf4d(min.x, min.y, min.z));
                    appendPartialLine(new Pointf4d(min.x, min.y, min.z), new Pointf4d(min.x, max.y, min.z));
                    appendPartialLine(new Pointf4d(min.x, max.y, min.z), new Pointf4d(max.x, max.y, min.z));

                    appendPartialLine(new Pointf4d(max.x, max.y, max.z), new Pointf4d(max.x, max.y, min.z));
                    appendPartialLine(new Pointf4d(min.x, max.y, min.z), new Pointf4d(min.x, max.y, max.z));
                    appendPartialLine(new Pointf4d(max.x, min.y, max.z), new Pointf4d(max.x, min.y, min.z));
                    appendPartialLine(new Pointf4d(min.x, min.y, min.z), new Pointf4d(min.x, min.y, max.z));
            }
        }

        //Draws the two end pieces of a line, each lineReduceFactor of its length
        private void appendPartialLine(Pointf4d p1, Pointf4d p2)
        {
            // Each end gets an inward piece lineReduceFactor of the edge long; with 0.2, an edge
            // of length 100 shows 20 at each end and a gap of 60.
            append(new SegmentShape(new Vertex(p1), new Vertex(lineReduceFactor * ((p2 + -p1)) + p1)));
            append(new SegmentShape(new Vertex(p2), new Vertex(lineReduceFactor * ((p1 + -p2)) + p2)));
        }

    }
}
