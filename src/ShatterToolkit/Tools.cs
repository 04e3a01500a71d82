using UnityEngine;

namespace ShatterToolkit{


    public static class Tools {
        /// <summary>
        /// Calculates whether the point supplied is inside a triangle. Assumes that the point and triangle are coplanar
        /// </summary>
        /// <param name="triangle0">point of triangle</param>
        /// <param name="triangle1">point of triangle</param>
        /// <param name="triangle2">point of triangle</param>
        public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2)
        {
            // The normal follows the winding triangle0, triangle1, triangle2. Only its direction
            // matters, since only signs are compared.
            Vector3 triangleNormal = Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0);
            return IsPointInsideTriangle(ref point, ref triangle0, ref triangle1, ref triangle2, ref triangleNormal);
        }


        /// <summary>
        /// Calculates whether the point supplied is inside a triangle. Assumes that the point and triangle are coplanar
        /// </summary>
        /// <param name="triangle0">point of triangle</param>
        /// <param name="triangle1">point of triangle</param>
        /// <param name="triangle2">point of triangle</param>
        public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2, ref Vector3 triangleNormal)
        {
            // A degenerate triangle, with collinear or repeated points, always counts as outside.
            if (Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0) == Vector3.zero)
                return false;

            Vector3 PA = triangle0 - point;
            Vector3 PB = triangle1 - point;
            Vector3 PC = triangle2 - point;

            // The point is inside when P,A,B and P,B,C and P,C,A all wind like the triangle. A
            // point on an edge gives zero and counts as inside. Example: triangle
            // (0,0,0),(1,0,0),(0,1,0) has normal (0,0,1); point (2,0,0) gives PB×PC = (0,0,-1), so
            // it is outside.
            if(Vector3.Dot(Vector3.Cross(PA, PB), triangleNormal) < 0.0f)
            {
                return false;
            }

            if(Vector3.Dot(Vector3.Cross(PB, PC), triangleNormal) < 0.0f)
            {
                return false;
            }

            if(Vector3.Dot(Vector3.Cross(PC, PA), triangleNormal) < 0.0f)
            {
                return false;
            }

            return true;
        }




    }




}
