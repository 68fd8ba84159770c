/*
 * MeshShape subclass with no members; its constructor adds no work.
 */
namespace Vectrix.VxLib {
	public class ParamtericShapeT : MeshShape {
		public ParamtericShapeT(){
		}
	}
}
