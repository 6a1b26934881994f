// Stand-in for ComponentOne's C1.Win.C1Chart3D (a 3D chart renderer that no registry serves):
// only the members that this project's files call. The view keeps the rotation, scale and shift
// that the program stores and restores; it computes nothing.
namespace C1.Win.C1Chart3D
{
    public class Chart3DView
    {
        public float XScale { get; set; } = 1f;
        public int RotationX { get; set; }
        public int RotationY { get; set; }
        public int RotationZ { get; set; }
        public float ViewportScale { get; set; } = 1f;
        public float ViewportHorizontalShift { get; set; }
        public float ViewportVerticalShift { get; set; }
    }
}
