/*
 * Holds an end point's position, an integer type, a stack of points and a reference to a parent
 * gPoint; each constructor creates an empty endPoint stack, but none sets parent.
 */
using System.Collections.Generic;

namespace 分形2005
{
    public class vPoint
    {
        public int X;
        public int Y;
        public int type;
        public Stack<System.Drawing.Point> endPoint;
        /// <summary>
        /// Stays null until assigned, yet line.length and line.addLength1 dereference it.
        /// </summary>
        public gPoint parent;

        public vPoint()
        {
            this.endPoint = new Stack<System.Drawing.Point>();
        }
        public vPoint(int x, int y)
        {
            this.X = x;
            this.Y = y;
            endPoint = new Stack<System.Drawing.Point>();
        }

        public vPoint(int x, int y, int type)
        {
            this.X = x;
            this.Y = y;
            this.type = type;
            endPoint = new Stack<System.Drawing.Point>();
        }

        public override string ToString()
        {
            return "(" + X + "," + Y + ")";
        }
    }
}
