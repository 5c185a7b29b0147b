/*
 * Drives a RectTransform's anchors from a rect given in percent of the parent, re-applied every
 * frame and in edit mode; Start applies it once immediately.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UICanvasScale : MonoBehaviour {

	public Rect rect = new Rect(0,0,100,100);//extra scale.
	public bool screenRatioScale = false; //scale ui element to screen.
	RectTransform rectTransform;

	void Start(){
		rectTransform = GetComponent<RectTransform>();
		Update();
	}

	void Update(){		

		if(screenRatioScale){

			Rect usedRect = rect;
			// For example, height 50 on a 1920x1080 screen becomes about 88.9, and then y moves
			// down by about 22.2.
			usedRect.height *=  ((float)Screen.width/(float)Screen.height);
			usedRect.y -= usedRect.height/4f;
			
			rectTransform.anchorMin = usedRect.min/100f;
			rectTransform.anchorMax = usedRect.max/100f;
			
		}else{
			rectTransform.anchorMin = rect.min/100f;
			rectTransform.anchorMax = rect.max/100f;
		}
	}
}
