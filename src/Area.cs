/*
 * Holds one connected region's pixels in a stack with its ID and the measures that particle
 * analysis fills in: perimeter, width, height and direction.
 */
using System.Collections.Generic;
using System.Drawing;

namespace 分形2005
{
    public class Area
    {
        public int ID;
        public Stack<Point> items;
        public int edgeNum;
        public double perimeter;
        public double fWidth;
        public double fHeight;
        public double fDirection;

        public Area(int id, Color color)
        {
            this.ID = id;
            this.items = new Stack<Point>();
        }
    }
}
