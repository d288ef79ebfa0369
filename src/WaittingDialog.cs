/*
 * Keeps one waiting overlay, shown and hidden through static calls that fade its CanvasGroup over
 * 0.3 seconds; hiding destroys it after the fade.
 */
using UnityEngine;
using DG.Tweening;

public class WaittingDialog : MonoBehaviour {

    private static WaittingDialog instance = null;
    private CanvasGroup mCanvasGroup;

    public static void Show()
    {
        if(instance)
        {
            instance.FadeIn();
        }
        else
        {
            // Awake registers the new instance and fades it in from zero.
            YHUtils.Instantiate("Prefabs/WaittingDialog").AddComponent<WaittingDialog>();
        }
    }

    public static void Hide()
    {
        if(instance)
        {
            instance.FadeOut();
        }
    }

    void Awake()
    {
        instance = this;

        mCanvasGroup = GetComponent<CanvasGroup>();
        mCanvasGroup.alpha = 0;
        FadeIn();
    }

    void OnDestroy()
    {
        instance = null;
        mCanvasGroup.DOKill();
    }
  
    void FadeIn()
    {
        // Killing the running tween lets a Show during FadeOut cancel the pending Destroy.
        mCanvasGroup.DOKill();
        mCanvasGroup.DOFade(1.0f, 0.3f).SetUpdate(true);
    }

    void FadeOut()
    {
        mCanvasGroup.DOKill();
        mCanvasGroup.DOFade(0.0f, 0.3f).SetUpdate(true).OnComplete(()=>
        {
            Destroy(gameObject);    
        });
    }
}
