/*
 * Holds a point's integer coordinates plus a position value, which stays 0 unless the
 * three-argument constructor sets it.
 */
namespace Vellelio.MentalMap.CoridorObjects
{
    class CoridorPoint
    {
        public int X;
        public int Y;
        public int position =0;
        public CoridorPoint(int X, int Y)
        {
            this.X = X;
            this.Y = Y;
        }
        public CoridorPoint(int X, int Y, int position)
        {
            this.X = X;
            this.Y = Y;
            this.position = position;
        }
    }
}
