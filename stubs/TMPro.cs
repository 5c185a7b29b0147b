// Stand-in for TextMeshPro (namespace TMPro): text holders; nothing is drawn. GetParsedText drops rich-text tags and
// textBounds grows with the visible text (a fixed advance per character and line height per line at the font size).
using System;
using System.Text.RegularExpressions;
using UnityEngine;

namespace TMPro
{
	public class TMP_TextInfo { public int characterCount, lineCount, wordCount, pageCount; }

	public abstract class TMP_Text : UnityEngine.UI.MaskableGraphic
	{
		string mText = "";
		public virtual string text { get { return mText; } set { mText = value ?? ""; mDirty = true; } }
		public float fontSize { get; set; } = 36f;
		public bool richText { get; set; } = true;
		public int maxVisibleCharacters { get; set; } = 99999;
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
		public void ForceMeshUpdate() => ForceMeshUpdate(false);
		public void ForceMeshUpdate(bool ignoreActiveState, bool forceTextReparsing = false)
		{
			var p = GetParsedText(); textInfo.characterCount = p.Length; textInfo.lineCount = p.Length == 0 ? 0 : p.Split('\n').Length;
			textInfo.wordCount = p.Split(new[] { ' ', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Length; textInfo.pageCount = 1; mDirty = false;
		}
	}
	public class TextMeshProUGUI : TMP_Text { }
	public class TextMeshPro : TMP_Text
	{
	}
}
