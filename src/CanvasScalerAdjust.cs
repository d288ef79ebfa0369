/*
 * Fits the canvas's orthographic world camera so at least MinWidth by MinHeight canvas units stay
 * visible, then sizes the canvas to the whole view.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class CanvasScalerAdjust : MonoBehaviour{

	//避免UI的格式改变
	public float Scale = 0.01f;
	public float MinWidth = 768;	//设置最小宽度 
	public float MinHeight = 1280;	//设置最小高度 

	void ResetCamera()  
	{  
		Camera c = GetComponent<Canvas>().worldCamera;  

		transform.localScale = Vector3.one * Scale;  

		Vector2 viewSize = c.ViewportToWorldPoint (new Vector2 (1, 1)) - c.ViewportToWorldPoint (new Vector2 (0, 0));  
		// This gives canvas units per unit of orthographic size; with Scale 0.01 the height is
		// always 2/0.01 = 200.
		viewSize /= (c.orthographicSize * Scale);  

		c.orthographicSize = Mathf.Max(MinWidth / viewSize.x,MinHeight / viewSize.y);//根据目标分别率计算高度和宽度,取最大值  

		viewSize = c.ViewportToWorldPoint (new Vector2 (1, 1)) - c.ViewportToWorldPoint (new Vector2 (0, 0));  
		viewSize /= Scale;  
		// Rounds each side to the nearest whole canvas unit.
		viewSize.x = (int)(viewSize.x + 0.5f);  
		viewSize.y = (int)(viewSize.y + 0.5f);  
		GetComponent<RectTransform>().sizeDelta = viewSize;  
	}  
	void Awake()  
	{  
		ResetCamera();  
	}  
}
