// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
namespace Obi
{
    /// <summary>
    /// A rope; rayTracing is only kept as a flag.
    /// </summary>
    public class ObiRope : ObiRopeBase
    {
        public bool rayTracing { get; set; }
    }
}
