/*
 * Enums that classify motion-tracked objects as none, solid, skinned, cloth or particle, and pick
 * a quality level.
 */
namespace AmplifyMotion
{
    public enum ObjectType
    {
        None,
        Solid,
        Skinned,
        Cloth,
        Particle
    }

    public enum Quality
    {
        Mobile,
        Standard,
        Standard_SM3,
        SoftEdge_SM3
    }
}
