/*
 * Light sources that shade a colour. Each takes an incoming colour, a surface normal and a surface
 * point, and blends the colour toward its light colour. The blend factor is built from intensity,
 * facing (winding), distance falloff (decay) and, for specular light, a reflection term. Each
 * source is also a composite shape that carries a small sphere at its position as a visible
 * marker. PhongLight chains separate ambient, diffuse and specular components, feeding each one's
 * output into the next. cloneTransform copies a light and moves the copy's positions by a matrix,
 * leaving the original untouched.
 */
using System.Drawing;

namespace Vectrix.VxLib.Light {
    public class LightSource : CompositeShape, ILight, ITypedCloneable<LightSource> {
        protected uint lightCol;
        protected Pointf4d pos;
        private float intensity = 1.0f;
        /// <summary>
        /// Goes through the public constructor, so the clone rebuilds its marker sphere at the
        /// cloned position rather than copying the source's geometry. Intensity is then carried
        /// over separately.
        /// </summary>
        protected LightSource(LightSource ls) : this(ls.Position.clone(), ls.LightColor) {
            this.intensity = ls.intensity;
        }

        public LightSource() : this(Pointf4d.ORIGO(), 0) { }
        public LightSource(uint lightCol) : this(Pointf4d.ORIGO(), lightCol) { }
        /// <summary>
        /// A position-only light defaults to white.
        /// </summary>
        public LightSource(Pointf4d position) : this(position, ARGB.fromColor(Color.White)) { }


        public LightSource(Pointf4d position, uint lightCol) : base() {
            Position = position;
            LightColor = lightCol;

            // The marker is labelled and drawn yellow with flat shading, whatever the light's own
            // colour.
            attrNoInherit["label"] = "Lightsource";
            attr["color"] = ARGB.fromColor(Color.Yellow);
            attr["shader"] = PxRenderer.ShadingType.FLAT;
            append(new SphereShape(20, 8, 8));
            // Moves the marker sphere, built around the origin with radius 20, to pos. Position
            // must already be set above.
            applyTransform(Matrixf4d.identity().translateTo(pos));
        }

        public virtual LightSource cloneTransform(Matrixf4d m) {
            var ls = clone();
            // The result is not stored, so this relies on the calls changing the clone's Position
            // itself. The marker sphere's vertices are not moved.
            ls.Position.applyTransform(m).perspectiveDivide();
            return ls;
        }

        public uint LightColor { get => lightCol; set => lightCol = value; }
        public Pointf4d Position { get => pos; set => pos = value; }
        public float Intensity {
            get => intensity;
            // Clamps to [0, 1], so 1.5 stores 1 and -0.2 stores 0.
            set => intensity = Utils.clampf(value, 0, 1);
        }

        /// <summary>
        /// Cosine between the normal and the unit direction from the light to the point, clamped.
        /// It is 1 when the normal points along that direction and 0 when it is perpendicular or
        /// opposite.
        /// </summary>
        protected virtual float winding(Vectorf4d normal, Pointf4d point) {
            Vectorf4d ptoS = (point - Position);
            return Utils.clampf(normal.dot(ptoS.normalize()), 0, 1);
        }
        /// <summary>
        /// No falloff here; ExpDecayLight overrides this with distance decay.
        /// </summary>
        protected virtual float decay(Pointf4d point) {
            return 1;
        }

        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            // The base light returns the colour unchanged.
            return col;
        }


        /// <summary>
        /// Declared as a new virtual member rather than an override of Shape.clone, so a call
        /// through a Shape reference runs CompositeShape.clone instead.
        /// </summary>
        public virtual LightSource clone() { return new LightSource(this); }
    }

    public class PhongLight : LightSource, ILight {
        public AmbientLight AmbientComp;
        public DiffuseLight DiffuseComp;
        public SpecularLight SpecularComp;

        /// <summary>
        /// Components are cloned so that the copy's cloneTransform moves its own components and not
        /// the source's.
        /// </summary>
        public PhongLight(PhongLight pl) : base(pl) {
            AmbientComp = (AmbientLight)pl.AmbientComp.clone();
            DiffuseComp = (DiffuseLight)pl.DiffuseComp.clone();
            SpecularComp = (SpecularLight)pl.SpecularComp.clone();
        }

        public PhongLight(Pointf4d position, uint lightCol) : base(position, lightCol) {

            // Ambient sits at 10 %, diffuse at 90 % with half-life 1000, and specular at full
            // strength with shininess 200 and half-life 1000. The ambient part stays at the origin
            // because its constructor takes no position.
            AmbientComp = new AmbientLight(lightCol);
            AmbientComp.Intensity = 0.1f;
            DiffuseComp = new DiffuseLight(position, lightCol, 1000);
            DiffuseComp.Intensity = 0.9f;
            SpecularComp = new SpecularLight(position, lightCol, 200, 1000);
            SpecularComp.Intensity = 1f;
        }

        public override LightSource cloneTransform(Matrixf4d m) {
            var ls = (PhongLight)clone();
            // Only component positions are moved, since illuminate reads nothing but the
            // components and this light's Intensity.
            ls.AmbientComp.Position.applyTransform(m).perspectiveDivide();
            ls.DiffuseComp.Position.applyTransform(m).perspectiveDivide();
            ls.SpecularComp.Position.applyTransform(m).perspectiveDivide();
            return ls;
        }

        /// <summary>
        /// Intensity blends from the unlit colour toward the lit one, as the other lights do.
        /// </summary>
        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            // Order matters because each component blends from the previous result: diffuse works
            // on the ambient-lit colour and specular on the diffuse result.
            uint lit = ((ILight)AmbientComp).illuminate(col, normal, point);
            lit = ((ILight)DiffuseComp).illuminate(lit, normal, point);
            lit = ((ILight)SpecularComp).illuminate(lit, normal, point);
            return ARGB.blend(col, lit, Intensity);
        }


        public override LightSource clone() { return new PhongLight(this); }
    }

    public sealed class ConstantLight : LightSource, ILight {

        private ConstantLight(ConstantLight sl) : base(sl) { }
        public ConstantLight(Pointf4d position, uint color) : base(position, color) { }

        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            // No distance falloff: Intensity 0.5 and winding 0.6 give a blend factor of 0.3 at any
            // range.
            return ARGB.blend(col, lightCol, Intensity * winding(normal, point));
        }

        public override LightSource clone() { return new ConstantLight(this); }
    }

    public sealed class AmbientLight : LightSource, ILight {
        private AmbientLight(AmbientLight al) : base(al) { }
        public AmbientLight(uint lightCol) : base(lightCol) { }
        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            // Ignores normal and point, blending by Intensity alone.
            return ARGB.blend(col, lightCol, Intensity);
        }

        public override LightSource clone() { return new AmbientLight(this); }

        /// <summary>
        /// Empty override; Shape.update is empty as well.
        /// </summary>
        public override void update() { }
    }


    public abstract class ExpDecayLight : LightSource {
        /// <summary>
        /// lambda is derived from halfLifeDist and recomputed whenever HalfLifeDistance is set.
        /// </summary>
        float lambda;
        float halfLifeDist;
        protected ExpDecayLight(ExpDecayLight edl) : base(edl) {
            HalfLifeDistance = edl.HalfLifeDistance;
        }
        protected ExpDecayLight(float halfLifeDist) : base() {
            HalfLifeDistance = halfLifeDist;
        }

        public float HalfLifeDistance {
            get => halfLifeDist;
            set {
                halfLifeDist = value;
                // Natural log of 2 divided by the half-life, so decay halves every halfLifeDist
                // units; with 1000, lambda is about 0.000693. A half-life of zero gives an
                // infinite lambda.
                lambda = Mathf.Log(2, Mathf.E) / halfLifeDist;
            }
        }

        protected override float decay(Pointf4d point) {
            // exp(-lambda · d): with half-life 1000, a point 1000 away gets 0.5 and one 2000 away
            // gets 0.25.
            return Mathf.Exp(-lambda * Vectorf4d.lengthOf(point - Position));
        }
    }

    public class DiffuseLight : ExpDecayLight, ILight {
        private DiffuseLight(DiffuseLight al) : base(al) { }
        public DiffuseLight(Pointf4d position, uint color, float halfLifeDist) : base(halfLifeDist) {
            // ExpDecayLight's constructor starts at the origin with colour 0, so position and
            // colour are set here.
            Position = position; LightColor = color;
        }

        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            // Example: Intensity 0.9, full facing and a point 1000 away with half-life 1000 give
            // 0.9 × 1 × 0.5 = 0.45.
            return ARGB.blend(col, lightCol, Intensity * winding(normal, point) * decay(point));
        }

        public override LightSource clone() { return new DiffuseLight(this); }
    }

    public class SpecularLight : ExpDecayLight, ILight {
        float shinyness;
        /// <summary>
        /// direction and reflection are scratch fields rewritten by each specularity call. viewer
        /// is a fixed FORWARD vector, set by the initializer in every instance, copies included.
        /// </summary>
        Vectorf4d direction, reflection, viewer = Vectorf4d.FORWARD();
        private SpecularLight(SpecularLight sl) : base(sl) { Shinyness = sl.Shinyness; }
        public SpecularLight(Pointf4d position, uint color, float shinyness, float halfLifeDist) : base(halfLifeDist) {
            Position = position; LightColor = color; Shinyness = shinyness;
        }

        public float Shinyness { get => shinyness; set => shinyness = value; }

        private float specularity(Vectorf4d normal, Pointf4d point) {
            direction = Vectorf4d.normalize(point - Position);
            reflection = Vectorf4d.reflection(direction, normal);
            // Reflects the light direction about the normal, compares it with the view direction
            // and raises the result to Shinyness. A dot of 0.99 with shininess 200 gives about
            // 0.13, so higher shininess narrows the highlight.
            return Mathf.Pow(Utils.clampf(reflection.dot(viewer), 0, 1), Shinyness);
        }

        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            return ARGB.blend(col, lightCol, Intensity * decay(point) * specularity(normal, point));

        }

        public override LightSource clone() { return new SpecularLight(this); }
    }
}
