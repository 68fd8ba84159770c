/*
 * Wraps a bitmap with a text label that also serves as its string form. clone goes through the
 * copy constructor, which shares the same bitmap object and does not copy its pixels.
 */
namespace Vectrix.VxLib {

	public class BumpMap : ITypedCloneable<BumpMap> {

		private System.Drawing.Bitmap bump;
		private string label;

		public BumpMap(BumpMap bumpMap) : this(bumpMap.bump, bumpMap.Label) {}
		public BumpMap(System.Drawing.Bitmap bump) : this(bump, "(Untitled)") {}
		public BumpMap(System.Drawing.Bitmap bump, string label) {
			this.bump = bump;
			Label = label;
		}

		public string Label {
			get { return label; }
			set { label = value; }
		}

		public Vectorf4d getDisplacementAt(Pointf2d point) {
			return Vectorf4d.ZERO_VECTOR();
		}

		public override string ToString() { return Label; }

		public BumpMap clone() { return new BumpMap(this); }

	}

}
