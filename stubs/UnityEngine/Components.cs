// A stand-in for the Unity engine: the built-in components and assets the scripts use.
using System;
using System.Collections.Generic;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        /// <summary>
        /// Moves along the object's own axes, as turned by eulerAngles.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            const float toRadians = MathF.PI / 180;
            var turn = Numerics.Quaternion.CreateFromYawPitchRoll(eulerAngles.y * toRadians, eulerAngles.x * toRadians, eulerAngles.z * toRadians);
            var step = Numerics.Vector3.Transform(new Numerics.Vector3(x, y, z), turn);
            position = new Vector3(position.x + step.X, position.y + step.Y, position.z + step.Z);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles add up here without wrapping, unlike Unity, where eulerAngles read back
            // within 0 to 360.
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 pivot;
        public Rect rect;
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// For a screen-space canvas: the screen point less the rect's position; the camera is not used.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public class Camera : Behaviour { }

    public class Collider : Component { }

    public class Light : Behaviour
    {
        public float intensity;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// This sets isPlaying with no clip, and nothing clears it, unlike Unity, where it turns
        /// false when playback ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect textureRect;
        public Vector4 border;
    }

    public class Texture2D : Object
    {
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public int width { get; }
        public int height { get; }

        /// <summary>
        /// Settable here, unlike Unity, where isReadable is read-only.
        /// </summary>
        public bool isReadable { get; set; } = true;

        public void SetPixel(int x, int y, Color color) => pixels[Index(x, y)] = color;

        public Color GetPixel(int x, int y) => pixels[Index(x, y)];

        // Coordinates outside the texture are clamped to its edge.
        int Index(int x, int y)
        {
            if (!isReadable)
            {
                throw new UnityException("Texture '" + name + "' is not readable.");
            }
            return Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1);
        }
    }
}
