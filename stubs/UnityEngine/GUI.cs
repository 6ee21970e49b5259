// Part of the plain stand-in for the Unity engine (see README): immediate-mode GUI that records what is drawn instead of painting it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
	}

	public class RectOffset { public int left, right, top, bottom; }

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset();
		public float fixedWidth, fixedHeight;
		public Font font;
	}

	public class GUISkin : Object
	{
		public GUIStyle verticalScrollbar = new GUIStyle();
		public GUIStyle verticalScrollbarThumb = new GUIStyle();
	}

	public enum EventType { Repaint }

	// The stand-in calls OnGUI once a frame, a pass that both takes the input and draws: its repaint.
	public class Event
	{
		static readonly Event now = new Event();
		public static Event current { get { return now; } }
		public EventType type { get { return EventType.Repaint; } }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public int fontSize;
		public Material material = new Material();
		internal override Component CloneTo(GameObject target)
		{
			GUIText t = (GUIText)base.CloneTo(target);
			t.material = new Material(material);
			return t;
		}
	}

	// Sits at its transform's position read as a viewport point, moved by pixelInset.
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Rect screenRect
		{
			get { Vector3 p = transform.position; return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height); }
		}
		public bool HitTest(Vector3 screenPosition) { return screenRect.Contains(screenPosition); }
	}

	public static class GUI
	{
		public struct Drawn
		{
			public string kind, text;
			public Rect rect;
			public override string ToString() { return kind + " " + rect + " " + text; }
		}

		static GUISkin current;
		static readonly GUISkin standard = new GUISkin();
		static readonly Stack<Vector2> origins = new Stack<Vector2>();
		static Vector2 origin;
		public static GUISkin skin { get { return current ?? standard; } set { current = value; } }
		/// <summary>
		/// This stub stores depth but never reads it; Unity uses depth to decide which OnGUI caller
		/// draws on top.
		/// </summary>
		public static int depth;

		internal static void Begin() { origins.Clear(); origin = new Vector2(0, 0); Engine.Drawn.Clear(); }

		static Rect Place(Rect r, string kind, string text)
		{
			Rect s = new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
			Engine.Drawn.Add(new Drawn { kind = kind, rect = s, text = text ?? "" });
			return s;
		}
		static string Name(Texture t) { return t == null ? "" : t.name; }
		static bool Under(Rect s) { Vector3 m = Input.mousePosition; return s.Contains(new Vector2(m.x, Screen.height - m.y)); }

		public static void DrawTexture(Rect r, Texture t) { Place(r, "texture", Name(t)); }
		/// <summary>
		/// This stub ignores the scale mode, alpha blend and aspect arguments and records the same
		/// entry for every overload, whereas Unity fits and blends the texture by them.
		/// </summary>
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode, bool alphaBlend) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode, bool alphaBlend, float imageAspect) { DrawTexture(r, t); }
		public static void Label(Rect r, string text) { Place(r, "label", text); }
		/// <summary>
		/// This stub drops the style, whereas Unity draws the label with the style's font, padding
		/// and size.
		/// </summary>
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, text); }

		// True in the frame the left button is released inside it.
		public static bool Button(Rect r, Texture t) { return Under(Place(r, "button", Name(t))) && Input.GetMouseButtonUp(0); }
		public static bool Button(Rect r, Texture t, GUIStyle style) { return Button(r, t); }
		// True while the left button is held inside it.
		public static bool RepeatButton(Rect r, Texture t) { return Under(Place(r, "repeat", Name(t))) && Input.GetMouseButton(0); }

		/// <summary>
		/// Here a group only shifts the origin; Unity also clips whatever is drawn outside the
		/// group's rect.
		/// </summary>
		public static void BeginGroup(Rect r) { origins.Push(origin); origin = new Vector2(origin.x + r.x, origin.y + r.y); }
		public static void BeginGroup(Rect r, GUIStyle style) { BeginGroup(r); }
		public static void EndGroup() { origin = origins.Pop(); }

		/// <summary>
		/// This stub only clamps the scroll position: it draws no scrollbars, ignores both
		/// always-show flags and clips nothing, unlike Unity's scroll view.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scroll.x = Mathf.Clamp(scroll.x, 0, Math.Max(0, view.width - position.width));
			scroll.y = Mathf.Clamp(scroll.y, 0, Math.Max(0, view.height - position.height));
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x - scroll.x, origin.y + position.y - scroll.y);
			return scroll;
		}
		public static void EndScrollView() { EndGroup(); }
	}
}
