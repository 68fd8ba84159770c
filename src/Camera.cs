namespace Vectrix.VxLib
{
    /// <summary>
    /// A camera looking at a point in the scene. It provides the model view matrix and the
    /// perspective projection matrix used when rendering.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Preset planes the camera can snap to
        /// </summary>
        public enum CamPreset
        {
            XY_PLANE,
            YZ_PLANE,
            XZ_PLANE
        }

        /// <summary>
        /// The kind of lens, the value is the focal distance used in the projection
        /// </summary>
        public enum LensType
        {
            /// <summary>
            /// These values are negative focal distances. Their reciprocal becomes the w row of the
            /// projection matrix.
            /// </summary>
            NORMAL = -500,
            WIDE_ANGLE = -300,
            TELESCOPIC = -700
        }

        /// <summary>
        /// The kind of projection the camera uses
        /// </summary>
        public enum PerspectiveType
        {
            PERSPECTIVE,
            ORTHOGRAPHIC
        }

        #region Members

        private Matrixf4d modelView;

        private Matrixf4d perspectiveProjection;

        private Pointf4d position;

        private Pointf4d lookAt;

        private Vectorf4d vUp = Vectorf4d.UP();

        private LensType lensType = LensType.NORMAL;

        private PerspectiveType perspectiveType = PerspectiveType.PERSPECTIVE;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Constructor 1 of 2: a camera placed on the z axis looking at origo
        /// </summary>
        public Camera()
            : this(new Pointf4d(0, 0, 1), Pointf4d.ORIGO())
        {
        }

        /// <summary>
        /// Constructor 2 of 2
        /// </summary>
        /// <param name="position">Position of the camera</param>
        /// <param name="lookAt">The point the camera looks at</param>
        public Camera(Pointf4d position, Pointf4d lookAt)
        {
            this.position = position;
            this.lookAt = lookAt;
            // The model view is built from position and lookAt, so both must be set before this
            // call.
            modelView = getModelView();
            perspectiveProjection = getPerspectiveProjection();
        }

        #endregion Constructors

        #region Properties

        public Matrixf4d ModelView
        {
            get
            {
                return modelView;
            }
        }

        public Matrixf4d PerspectiveProjection
        {
            get
            {
                return perspectiveProjection;
            }
        }

        public Pointf4d Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
                // Each setter rebuilds the matrix it affects, so the cached matrices always match
                // the current fields.
                modelView = getModelView();
            }
        }

        public Pointf4d LookAt
        {
            get
            {
                return lookAt;
            }

            set
            {
                lookAt = value;
                modelView = getModelView();
            }
        }

        private Vectorf4d cameraUp
        {
            get
            {
                return vUp;
            }

            set
            {
                vUp = value;
                modelView = getModelView();
            }
        }

        public LensType Lens
        {
            get
            {
                return lensType;
            }

            set
            {
                lensType = value;
                perspectiveProjection = getPerspectiveProjection();
            }
        }

        public PerspectiveType Perspective
        {
            get
            {
                return perspectiveType;
            }

            set
            {
                perspectiveType = value;
                perspectiveProjection = getPerspectiveProjection();
            }
        }

        /// <summary>
        /// The distance between the camera and the point it looks at
        /// </summary>
        public float distanceToObject
        {
            get
            {
                return Vectorf4d.lengthOf(LookAt - Position);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Rolls the camera around its viewing axis
        /// </summary>
        /// <param name="rad">angle in radians</param>
        public void roll(float rad)
        {
            // Rolls the up vector around the axis from the look-at point to the camera. This rotates
            // the stored up vector in place before the setter rebuilds the model view.
            cameraUp = cameraUp.applyTransform(Matrixf4d.rotation(rad, Position - LookAt, LookAt));
        }

        /// <summary>
        /// Rotates the camera around the x axis through the point it looks at
        /// </summary>
        /// <param name="rad">angle in radians</param>
        public void pitch(float rad)
        {
            Position = Position.applyTransform(Matrixf4d.rotation(rad, Vectorf4d.RIGHT(), LookAt));
        }

        /// <summary>
        /// Rotates the camera around the y axis through the point it looks at
        /// </summary>
        /// <param name="rad">angle in radians</param>
        public void yaw(float rad)
        {
            Position = Position.applyTransform(Matrixf4d.rotation(rad, Vectorf4d.UP(), LookAt));
        }

        /// <summary>
        /// Scales the distance between the camera and the point it looks at
        /// </summary>
        /// <param name="factor">the scale factor</param>
        public void zoom(float factor)
        {
            // A factor below 1 moves the camera closer and a factor above 1 moves it away. A
            // factor of 0 puts the camera on the look-at point, and the model view then normalizes
            // a zero vector.
            Position = LookAt + (Position - LookAt) * factor;
        }

        /// <summary>
        /// Moves both the camera and the point it looks at
        /// </summary>
        public void pan(float deltaX, float deltaY)
        {
            // Both points are moved by the same offset, so the view direction does not change.
            Position = Position.applyTransform(Matrixf4d.translation(new Vectorf4d(-deltaX, -deltaY, 0)));
            LookAt = LookAt.applyTransform(Matrixf4d.translation(new Vectorf4d(-deltaX, -deltaY, 0)));
        }

        /// <summary>
        /// Moves the camera so that it looks at origo
        /// </summary>
        public void panToOrigo()
        {
            // Position must be moved first, while LookAt still holds the old target used as the
            // offset.
            Position = Position.applyTransform(Matrixf4d.translation(-LookAt));
            LookAt = Pointf4d.ORIGO();
        }

        /// <summary>
        /// Places the camera facing one of the preset planes, keeping its distance
        /// </summary>
        /// <param name="plane">the plane to face</param>
        public void snapToPlane(CamPreset plane)
        {
            switch (plane)
            {
                case CamPreset.XY_PLANE:
                    // distanceToObject is read before LookAt is reset, so it uses the old target.
                    // The 1 offsets on the other axes keep the view direction from lining up with
                    // the up vector.
                    Position = new Pointf4d(1, 1, distanceToObject);
                    LookAt = Pointf4d.ORIGO();
                    break;

                case CamPreset.XZ_PLANE:
                    Position = new Pointf4d(1, distanceToObject, 1);
                    LookAt = Pointf4d.ORIGO();
                    break;

                case CamPreset.YZ_PLANE:
                    Position = new Pointf4d(distanceToObject, 1, 1);
                    LookAt = Pointf4d.ORIGO();
                    break;
            }
        }

        /// <summary>
        /// Calculates the model view matrix from position, look at point and up vector
        /// </summary>
        private Matrixf4d getModelView()
        {
            Vectorf4d zAxis = Position - LookAt;
            // zAxis points from the target back toward the camera. If the camera sits on the
            // target, normalizing divides by zero.
            zAxis.normalize();
            // If the view direction is parallel to the up vector, this cross product is zero and
            // normalizing divides by zero.
            Vectorf4d xAxis = cameraUp.getCross(zAxis).normalize();
            Vectorf4d yAxis = zAxis.getCross(xAxis).normalize();
            Vectorf4d distance = new Vectorf4d(0, 0, distanceToObject);
            Matrixf4d rotation = Matrixf4d.fromBase(xAxis, yAxis, zAxis).inverse();

            // The look-at point is moved into the camera frame, then pushed a further
            // distanceToObject along -Z.
            return rotation.translate(-LookAt.getApplyTransform(rotation) + -distance);
        }

        /// <summary>
        /// Calculates the projection matrix from the perspective type and the lens
        /// </summary>
        private Matrixf4d getPerspectiveProjection()
        {
            Matrixf4d projection;

            switch (perspectiveType)
            {
                case PerspectiveType.ORTHOGRAPHIC:
                    projection = Matrixf4d.identity();
                    break;

                case PerspectiveType.PERSPECTIVE:
                    // With NORMAL the bottom row gives w = z / -500, which the later perspective
                    // divide uses.
                    projection = new Matrixf4d(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 1f / (int)lensType, 0);
                    break;

                default:
                    projection = Matrixf4d.identity();
                    break;
            }

            return projection;
        }

        #endregion Methods
    }
}
