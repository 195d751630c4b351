namespace Vellelio.Libs.Geometry.AlphaHull.Geometry
{
    class Triangle
    {
        //indexy vrcholov trojuholnika v zozname bodov
        public int p1, p2, p3;

        public Triangle(int p1, int p2, int p3)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
        }
    }
}
