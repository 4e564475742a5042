// Stand-in for the Unity engine, written for this project from what its scripts call.
// It is not Unity and holds no Unity code: keys and touches, set by the host for one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, R, Mouse0 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        internal Touch(TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }
        public TouchPhase phase { get; }
        public Vector2 position { get; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static bool touched;
        static Vector2 touchPosition;

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && touched; }
        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return touched ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            if (!touched || index != 0) throw new ArgumentException("Index out of bounds.");
            return new Touch(TouchPhase.Began, touchPosition);
        }

        // A touch also holds the left mouse button for that frame.
        internal static void HostTouch(Vector2 position)
        {
            touched = true;
            touchPosition = position;
            mousePosition = position;
            keys.Add(KeyCode.Mouse0);
        }

        internal static void HostKey(KeyCode key) { keys.Add(key); }

        internal static void EndFrame()
        {
            keys.Clear();
            touched = false;
        }

        internal static void Reset()
        {
            EndFrame();
            mousePosition = Vector3.zero;
        }
    }
}
