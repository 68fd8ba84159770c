namespace Vectrix.VxLib.Light
{
    /** The interface to be implemented by all light sources to apply illumination */
    public interface ILight
    {

        /** Major method to calculate intensity of the light source */
        uint illuminate(uint col, Vectorf4d normal, Pointf4d point);
    }
}
