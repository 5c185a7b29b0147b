// Stand-in for TextMeshPro (namespace TMPro): text holders; nothing is drawn. GetParsedText drops rich-text tags and
// textBounds grows with the visible text (a fixed advance per character and line height per line at the font size).
using System;
using System.Text.RegularExpressions;
using UnityEngine;

namespace TMPro
{
	public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516, BottomLeft = 1025, Bottom = 1026, BottomRight = 1028, Justified = 520, Midline = 4610, Baseline = 2050 }
	public enum TextOverflowModes { Overflow, Ellipsis, Masking, Truncate, ScrollRect, Page, Linked }
	[Flags] public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64 }
	public enum TextRenderFlags { DontRender, Render = 255 }
	public class TMP_FontAsset : ScriptableObject { }
	public class TMP_SpriteAsset : ScriptableObject { }
	public class TMP_TextInfo { public int characterCount, lineCount, wordCount, pageCount; }

	public abstract class TMP_Text : UnityEngine.UI.MaskableGraphic
	{
		string mText = "";
		float mAlphaOverride = -1f;
		public virtual string text { get { return mText; } set { mText = value ?? ""; mDirty = true; } }
		public void SetText(string t) => text = t;
		public void SetText(string f, float a) => text = f.Replace("{0}", a.ToString());
		public TMP_FontAsset font { get; set; }
		public Material fontSharedMaterial { get; set; }
		public float fontSize { get; set; } = 36f;
		public bool enableAutoSizing { get; set; }
		public float fontSizeMin { get; set; } = 18f;
		public float fontSizeMax { get; set; } = 72f;
		public FontStyles fontStyle { get; set; }
		public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
		public TextOverflowModes overflowMode { get; set; }
		public bool enableWordWrapping { get; set; } = true;
		public bool richText { get; set; } = true;
		public bool isRightToLeftText { get; set; }
		public float characterSpacing { get; set; }
		public float lineSpacing { get; set; }
		public float wordSpacing { get; set; }
		public Vector4 margin { get; set; }
		public int maxVisibleCharacters { get; set; } = 99999;
		public int maxVisibleLines { get; set; } = 99999;
		public int maxVisibleWords { get; set; } = 99999;
		public int pageToDisplay { get; set; } = 1;
		public Color faceColor { get; set; } = Color.white;
		public Color outlineColor { get; set; } = Color.black;
		public float outlineWidth { get; set; }
		public bool isTextOverflowing => false;
		public float alpha { get { return color.a; } set { var c = color; c.a = value; color = c; } }
		public TMP_TextInfo textInfo { get; } = new TMP_TextInfo();
		bool mDirty = true;
		static readonly Regex mTags = new Regex("<[^<>]*>");
		public string GetParsedText() => richText ? mTags.Replace(mText, "") : mText;
		// Em-based layout estimate: 0.5 em per character, 1.2 em per line, in the object's local units.
		public Bounds textBounds
		{
			get
			{
				string[] lines = GetParsedText().Split('\n'); int w = 0; foreach (var l in lines) w = Math.Max(w, l.Length);
				if (GetParsedText().Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
				float em = fontSize * (this is TextMeshPro ? 0.1f : 1f);
				return new Bounds(Vector3.zero, new Vector3(w * em * 0.5f, lines.Length * em * 1.2f, 0f));
			}
		}
		public Bounds bounds => textBounds;
		public Vector2 GetPreferredValues() => textBounds.size;
		public Vector2 GetPreferredValues(string t) { var o = mText; mText = t ?? ""; var r = (Vector2)textBounds.size; mText = o; return r; }
		public float preferredWidth => textBounds.size.x;
		public float preferredHeight => textBounds.size.y;
		public void ForceMeshUpdate() => ForceMeshUpdate(false);
		public void ForceMeshUpdate(bool ignoreActiveState, bool forceTextReparsing = false)
		{
			var p = GetParsedText(); textInfo.characterCount = p.Length; textInfo.lineCount = p.Length == 0 ? 0 : p.Split('\n').Length;
			textInfo.wordCount = p.Split(new[] { ' ', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Length; textInfo.pageCount = 1; mDirty = false;
		}
		public TMP_TextInfo GetTextInfo(string t) { var o = mText; mText = t ?? ""; ForceMeshUpdate(); mText = o; return textInfo; }
		public void UpdateMeshPadding() { }
		public void Rebuild() => ForceMeshUpdate();
	}
	public class TextMeshProUGUI : TMP_Text { }
	public class TextMeshPro : TMP_Text
	{
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public Renderer renderer => GetComponent<MeshRenderer>() ?? gameObject.AddComponent<MeshRenderer>();
	}
	public class TMP_InputField : UnityEngine.UI.Selectable
	{
		public string text { get; set; } = "";
		public int characterLimit { get; set; }
		public TMP_Text textComponent { get; set; }
		public bool isFocused { get; set; }
		public void ActivateInputField() => isFocused = true;
		public void DeactivateInputField() => isFocused = false;
	}
}
