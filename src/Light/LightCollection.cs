/*
 * A shape that also acts as a light, keeping its own list of LightSource entries alongside its
 * geometry.
 */
using System.Collections.Generic;

namespace Vectrix.VxLib.Light {
    public class LightCollection : Shape, ILight {

        List<LightSource> list = new List<LightSource>();

        public LightCollection() : base() {

        }

        uint ILight.illuminate(uint col, Vectorf4d normal, Pointf4d point) {
            return 1;
        }
    }

}
