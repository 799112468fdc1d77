// Stand-in for the Unity engine: a position and a rotation, kept as the three local axes in world
// space, enough for LookAt, Rotate and Translate as the enemies use them. Nothing is rendered.
using System;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        private Vector3 right = new Vector3(1, 0, 0);
        private Vector3 up = new Vector3(0, 1, 0);
        private Vector3 forward = new Vector3(0, 0, 1);

        /// <summary>
        /// Points local forward at the point, keeping local up as near world up as it can.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            float length = Vector3.Distance(worldPosition, position);
            if (length == 0)
            {
                return;
            }
            forward = direction * (1 / length);
            Vector3 side = Cross(Vector3.up, forward);
            float sideLength = Vector3.Distance(side, new Vector3(0, 0));
            right = sideLength < 1e-6f ? new Vector3(1, 0, 0) : side * (1 / sideLength);
            up = Cross(forward, right);
        }

        /// <summary>
        /// Turns by z degrees about z, then x about x, then y about y, as the engine does.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            if (relativeTo == Space.Self)
            {
                Vector3 newRight = Local(Turn(new Vector3(1, 0, 0), eulers));
                Vector3 newUp = Local(Turn(new Vector3(0, 1, 0), eulers));
                forward = Local(Turn(new Vector3(0, 0, 1), eulers));
                right = newRight;
                up = newUp;
            }
            else
            {
                right = Turn(right, eulers);
                up = Turn(up, eulers);
                forward = Turn(forward, eulers);
            }
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + Local(translation);
        }

        private Vector3 Local(Vector3 v)
        {
            return right * v.x + up * v.y + forward * v.z;
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        private static Vector3 Turn(Vector3 v, Vector3 eulers)
        {
            double z = eulers.z * Math.PI / 180, x = eulers.x * Math.PI / 180, y = eulers.y * Math.PI / 180;
            v = new Vector3((float)(v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float)(v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
            v = new Vector3(v.x, (float)(v.y * Math.Cos(x) - v.z * Math.Sin(x)), (float)(v.y * Math.Sin(x) + v.z * Math.Cos(x)));
            return new Vector3((float)(v.x * Math.Cos(y) + v.z * Math.Sin(y)), v.y, (float)(-v.x * Math.Sin(y) + v.z * Math.Cos(y)));
        }
    }

    public enum Space
    {
        World,
        Self
    }
}
