/*
 * Holds a grid position, an integer type and a stack of vPoint children; the one-argument and
 * four-argument constructors keep the caller's stack itself rather than a copy.
 */
using System.Collections.Generic;

namespace 分形2005
{
    public class gPoint
    {
        public int X;
        public int Y;
        public int type;
        public Stack<vPoint> childs;

        public gPoint()
        {
            childs = new Stack<vPoint>();
        }
        public gPoint(Stack<vPoint> child)
        {
            childs = child;
        }
        public gPoint(int x, int y, Stack<vPoint> nodes, int type)
        {
            X = x;
            Y = y;
            childs = nodes;
            this.type = type;
        }
    }
}
