// Stand-in for the DevExpress.Utils types the reports need (owned by the controls stand-in; the
// lead keeps one copy at merge).
namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}
