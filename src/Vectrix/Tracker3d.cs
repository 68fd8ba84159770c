using System;
using System.Windows.Forms;
using Vectrix.VxLib;

namespace Vectrix
{
    /// <summary>
    /// A controller that is used to manipulate AttributeBags for viewperspective changes and world shape
    /// manipulation
    /// </summary>
    public class Tracker3d
    {
        /// <summary>
        /// What kind of trackingmode the controller uses
        /// </summary>
        public enum TrackMode
        {
            Pan,
            Translate,
            Scale
        }

        #region Members

        /// <summary>
        /// Holds a reference to the camera passed in, so orbit and zoom changes are made on the
        /// caller's camera itself.
        /// </summary>
        private Camera /** @var Camera The camera who's attributes is manipulated */ cam;

        /// <summary>
        /// Last mouse position seen, not a running difference; grip sets it and move updates it
        /// after each action, so every action sees only the step since the previous event.
        /// </summary>
        private int /** @var int The delta of movement on the X axis */ dx, /** @var int The delta of movement on the Y axis */ dy;

        /// <summary>
        /// Delegate type for the action to preform on inputdetection
        /// </summary>
        private delegate void mouseActionDlg(Shape shape, MouseEventArgs args);

        /// <summary>
        /// A delegate instance that points to the current taktik of the tracker
        /// </summary>
        private mouseActionDlg /** @var mouseDlg A delegate instance holding the current action*/ mouseAction;

        /// <summary>
        /// Pan is the default, so a fresh tracker orbits and zooms the camera until TrackingMode is
        /// changed.
        /// </summary>
        private TrackMode /** @var TrackMode The current trackmode*/ tMode = TrackMode.Pan;

        #endregion Members

        #region Methods

        /// <summary>
        /// Constructor for the trackingcontroller
        /// </summary>
        /// <param name="cam">Camera The camera who's attributes is manipulated </param>
        public Tracker3d(PictureBox pic, Camera cam)
        {
            this.cam = cam;
        }

        /// <summary>
        /// gets or sets the kind of tracking to perform
        /// </summary>
        public TrackMode TrackingMode
        {
            get
            {
                return tMode;
            }

            set
            {
                tMode = value;
            }
        }

        /// <summary>
        /// Indicates a clicking of the mouse which determines what to track on and a saving of inital
        /// position
        /// </summary>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        public void grip(MouseEventArgs args)
        {
            // is the correct button pressed?
            if (args.Button != MouseButtons.Left && args.Button != MouseButtons.Right)
                return;

            // assign the correct action
            switch (tMode)
            {
                // In Pan mode the left button orbits the camera and the right button zooms it; the
                // shape argument is ignored by both actions.
                case TrackMode.Pan:
                    switch (args.Button)
                    {
                        case MouseButtons.Left:
                            mouseAction = actionOrient;
                            break;
                        case MouseButtons.Right:
                            mouseAction = actionZoom;
                            break;
                    }

                    break;

                case TrackMode.Translate:
                    switch (args.Button)
                    {
                        case MouseButtons.Left:
                            mouseAction = actionTranslateXZ;
                            break;
                        case MouseButtons.Right:
                            mouseAction = actionTranslateY;
                            break;
                    }

                    break;

                case TrackMode.Scale:
                    switch (args.Button)
                    {
                        case MouseButtons.Left:
                            mouseAction = actionScaleXZ;
                            break;
                        case MouseButtons.Right:
                            mouseAction = actionScaleY;
                            break;
                    }

                    break;
            }

            // save initial mouseposition
            dx = args.X;
            dy = args.Y;
        }

        /// <summary>
        /// solves the delegate explicitly before dropping it
        /// </summary>
        public void drop()
        {
            // After drop, isEngaged is false and move does nothing until the next grip.
            mouseAction = null;
        }

        /// <summary>
        /// used when moving the mouse
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        public void move(Shape shape, MouseEventArgs args)
        {
            // verify that any action is engaged
            if (isEngaged)
            {
                // The action runs before dx and dy are overwritten, because every action computes
                // its step from the previous position held in them.
                mouseAction(shape, args);

                // store current position
                dx = args.X;
                dy = args.Y;
            }
        }

        public bool isEngaged
        {
            get
            {
                return mouseAction != null;
            }
        }

        #endregion Methods

        #region tactics

        /// <summary>
        /// tactic 1: orient camera on the X and Y axis
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        private void actionOrient(Shape shape, MouseEventArgs args)
        {
            // calculate orientation
            float /** @var float Distance between cam and object */ dobj = cam.distanceToObject;

            // The mouse step is scaled by 3 and divided by the camera distance, so the same drag
            // turns the view less when the camera is far away. For example, a 10 pixel drag at
            // distance 30 gives atan(1), about 0.785 radians.
            cam.yaw(Mathf.Atan((dx - args.X) * 3 / dobj));
            cam.pitch(Mathf.Atan((dy - args.Y) * 3 / dobj));
        }

        /// <summary>
        /// tactic 2: zoom camera from Origo
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        private void actionZoom(Shape shape, MouseEventArgs args)
        {
            // Zoom is the ratio of the new Y to the previous Y, so moving down by 10 pixels from
            // y=100 scales the distance by 1.1. On or above the top row there is no ratio, so the
            // step is skipped.
            if (dy > 0 && args.Y > 0)
                cam.zoom((float)args.Y / dy);
        }

        /// <summary>
        /// tactic 3 : translate object on x and z axis
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        private void actionTranslateXZ(Shape shape, MouseEventArgs args)
        {
            // Screen Y drives world Z here, and each pixel moves the shape 2 units.
            if (shape != null)
                shape.Transform.translate(2 * (args.X - dx), 0, 2 * (args.Y - dy));
        }

        /// <summary>
        /// tactic 4: translate object on y axis
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        private void actionTranslateY(Shape shape, MouseEventArgs args)
        {
            // The sign is flipped because screen Y grows downward, so dragging up raises the
            // shape.
            if (shape != null)
                shape.Transform.translate(0, 2 * (dy - args.Y), 0);
        }

        /// <summary>
        /// tactic 5: scale object on x and z axis
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        private void actionScaleXZ(Shape shape, MouseEventArgs args)
        {
            // Scaling is a ratio of positions, not of steps, so the same drag has a stronger
            // effect near the window's top-left corner. On or beyond the left or top edge there
            // is no ratio, so the step is skipped.
            if (shape != null && dx > 0 && dy > 0 && args.X > 0 && args.Y > 0)
                shape.Transform.scale(args.X / (float)dx, 1, args.Y / (float)dy);
        }

        /// <summary>
        /// tactic 6: scale object on y axis
        /// </summary>
        /// <param name="shape">The current shape</param>
        /// <param name="args">parameters for the action, i.e position of mouse and what button was pressed</param>
        private void actionScaleY(Shape shape, MouseEventArgs args)
        {
            // The ratio is inverted against the XZ case: moving up from y=100 to y=50 doubles the
            // height. On or above the top row the step is skipped.
            if (shape != null && dy > 0 && args.Y > 0)
                shape.Transform.scale(1, dy / (float)args.Y, 1);
        }

        #endregion tactics
    }
}
