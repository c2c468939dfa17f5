// Stand-in for the game engine's immediate-mode GUI, not the engine and no renderer: nothing is
// drawn. The host sets a click point and reads what Label and Box drew.
using System.Collections.Generic;

namespace UnityEngine {
    public static class GUI {
        static readonly GUISkin standard = new GUISkin();
        static GUISkin chosen;
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 { x = 1, y = 1, z = 1 });

        // The host's part: a click in screen pixels, which the first button under it uses up, and
        // the text and screen rect of each Label and Box since the host last cleared the list.
        public static (float x, float y)? click;
        public static readonly List<(string text, Rect rect)> drawn = new List<(string text, Rect rect)>();

        public static GUISkin skin {
            get { return chosen ?? standard; }
            set { chosen = value; }
        }

        static Rect onScreen (Rect position) {
            Vector3 from = matrix.MultiplyPoint(new Vector3 { x = position.x, y = position.y });
            Vector3 to = matrix.MultiplyPoint(new Vector3 { x = position.x + position.width, y = position.y + position.height });
            return new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
        }

        public static void Box (Rect position, string text, GUIStyle style) {
            Label(position, text, style);
        }

        public static void Label (Rect position, string text, GUIStyle style) {
            drawn.Add((text, onScreen(position)));
        }

        public static bool Button (Rect position, string text, GUIStyle style) {
            Rect area = onScreen(position);
            if (click is (float x, float y) && x >= area.x && x < area.x + area.width && y >= area.y && y < area.y + area.height) {
                click = null;
                return true;
            }
            return false;
        }

        public static void DrawTexture (Rect position, Texture image) {
        }
    }
}
