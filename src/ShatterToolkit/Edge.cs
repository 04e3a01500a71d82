/*
 * Holds a segment between two points, with line being point1 minus point0, computed once in the
 * constructor.
 */
using UnityEngine;

namespace ShatterToolkit{ 

    public class Edge{

        public int      index;
        public Point    point0;
        public Point    point1;
        public Vector3  line;

        public Edge(Point point0, Point point1)
        {
            this.point0 = point0;
            this.point1 = point1;
            this.line = point1.position - point0.position;
        }
    }
}
