// Stand-in for Unity UI (UnityEngine.UI, UnityEngine.EventSystems): plain holders of what the game sets and reads; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public RectTransform rectTransform => EngineLoop.MakeRect(gameObject);
		public virtual void SetNativeSize() { }
	}
	public abstract class MaskableGraphic : Graphic
	{
	}
	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
		float mFill = 1f;
		public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01(value); } }
		/// <summary>
		/// Unlike Unity, this only sets sizeDelta, without dividing by pixelsPerUnit or setting
		/// anchorMax to anchorMin.
		/// </summary>
		public override void SetNativeSize() { if (sprite != null) rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height); }
	}
	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
		public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
		public override void SetNativeSize() { if (texture != null) rectTransform.sizeDelta = new Vector2(texture.width, texture.height); }
	}
	public class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
	}
}
