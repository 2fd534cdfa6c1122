// Stand-in for the Unity engine (namespace UnityEngine), not a rebuilt Unity: what the game shows
// and plays. Nothing is rendered: textures are blank placeholders with a name, what OnGUI draws in
// a frame is written down in GUI.drawn for the host to print, and sources only keep their state.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Font : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Behaviour
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer { }

    public class Animator : Behaviour
    {
        Dictionary<string, int> parameters = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => parameters[name] = value;
    }

    // A disabled source does not play.
    public class AudioSource : Behaviour
    {
        bool playing;

        public bool isPlaying => playing && enabled;

        public void Play() => playing = enabled;

        public void Stop() => playing = false;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
        public Font font;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color color = Color.white;

        // What OnGUI drew in the last frame, a line a call.
        public static List<string> drawn = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add("label \"" + text.Replace("\n", " / ") + "\"");

        public static void DrawTexture(Rect position, Texture image) => drawn.Add("texture " + image?.name + " " + position + " alpha " + color.a.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
    }
}
