// A plain stand-in of the Unity engine: the value types and attributes the scripts use.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3 normalized
        {
            get
            {
                float length = (float)Math.Sqrt(x * x + y * y + z * z);
                // Only a length of exactly zero is left as it is here; Unity gives the zero vector
                // for any length below 1e-5.
                return length > 0f ? this * (1f / length) : this;
            }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            // This struct has no fields, so identity holds no values; Unity's identity is the
            // quaternion (0, 0, 0, 1).
            get { return new Quaternion(); }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red
        {
            get { return new Color(1f, 0f, 0f, 1f); }
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum TextAnchor
    {
        UpperLeft
    }

    public enum KeyCode
    {
        C,
        Z
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;

        public int fontSize;

        public GUIStyleState normal = new GUIStyleState();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
