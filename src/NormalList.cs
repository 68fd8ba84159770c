using System.Collections.Generic;

namespace Vectrix.VxLib
{
    // Meta Class to store a list of normals, supports theoretical applications of normals
    public class NormalList : List<Vectorf4d>
    {
        // return the resultant by combining all face normals, and add self facing steering affect
        public Vectorf4d getResultant(Vectorf4d v)
        {
            // Seeding with v biases the summed direction toward v before normalizing.
            Vectorf4d norm = v;
            foreach (Vectorf4d n in this)
                norm += n;
            return norm.normalize();
        }
    }
}
