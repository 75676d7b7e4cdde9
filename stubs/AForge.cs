// Stand-in for the AForge.NET core type (namespace AForge).
namespace AForge
{
    /// <summary>A closed range of floats, as the YCbCr filters take it.</summary>
    public struct Range
    {
        public Range(float min, float max)
        {
            Min = min;
            Max = max;
        }

        public float Min { get; }

        public float Max { get; }
    }
}
