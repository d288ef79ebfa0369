/*
 * Drives the project's UI and animation scripts in the stub engine, calling Time.RunFrame by hand:
 * the carousel's centred highlight, tap forwarding, the waiting overlay's fade while paused,
 * canvas fitting for two aspect ratios, and animator state events on each layer. Live behaviours
 * sit in one static list that every frame updates, so several tests destroy what they made to keep
 * it out of later tests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class SceneTests
{
    /// <summary>
    /// Builds a shop item for the background with this key, with no parent when parent is null.
    /// </summary>
    static ShopBackgroundItem Create(Transform parent, string key)
    {
        return ShopBackgroundItem.Create(parent, new ShopItem<BackgroundTemplate> { Template = BackgroundTemplate.Tem(key) });
    }

    [Fact]
    public void CarouselHighlightsTheCentredItem()
    {
        ScrollRectCenter scroll = new GameObject("ScrollView").AddComponent<ScrollRectCenter>();
        scroll.content = (RectTransform)new GameObject("Content").transform;
        ShopBackgroundItem first = Create(scroll.content, "11:1");
        ShopBackgroundItem second = Create(scroll.content, "2");
        // The first item stays at x 0 and the second sits at x 300.
        second.ccShopBackgroundItem_RectTransform.anchoredPosition = new Vector2(300, 0);
        Assert.Equal(new Vector2(720, 1280), first.ccShopBackgroundItem_RectTransform.sizeDelta);
        Assert.Equal(new Vector2(750, 1334), second.ccShopBackgroundItem_RectTransform.sizeDelta);
        Assert.Equal(Color.black, second.ccShopBackgroundItem_Image.color);
        Assert.Equal(0, second.ccselected_Image.color.a);
        // With the content at 0, the first item is 0 from centre and the second is 300, so the
        // first is centred.
        Time.RunFrame(0.1f);
        // At -250 the second item is 50 from centre and the first is 250, so the centre moves to
        // the second; the asserts come two frames later.
        scroll.content.anchoredPosition = new Vector2(-250, 0);
        Time.RunFrame(0.1f);
        Time.RunFrame(0.1f);
        Assert.Equal(0.45f, second.transform.localScale.x);
        Assert.Equal(Color.white, second.ccShopBackgroundItem_Image.color);
        Assert.Equal(1, second.ccselected_Image.color.a);
        Assert.Equal(0.25f, first.transform.localScale.x);
        Assert.Equal(Color.black, first.ccShopBackgroundItem_Image.color);
        Assert.Equal(0, first.ccselected_Image.color.a);
        UnityEngine.Object.Destroy(scroll.gameObject);
    }

    [Fact]
    public void TapReachesOnClickWithTheItem()
    {
        ShopBackgroundItem item = Create(null, "2");
        ScrollRectClick click = item.GetComponent<ScrollRectClick>();
        // A click before onClick is set must pass without error.
        click.OnPointerClick(new PointerEventData());
        ShopBackgroundItem tapped = null;
        item.onClick = clicked => tapped = clicked;
        click.OnPointerClick(new PointerEventData());
        Assert.Same(item, tapped);
    }

    [Fact]
    public void OverlayFadesOnUnscaledTime()
    {
        Time.timeScale = 0;
        WaittingDialog.Show();
        WaittingDialog dialog = UnityEngine.Object.FindObjectOfType<WaittingDialog>();
        CanvasGroup group = dialog.GetComponent<CanvasGroup>();
        // deltaTime is 0 here, so reaching alpha 1 after two 0.15-second frames shows that the
        // fade runs on unscaled time.
        Time.RunFrame(0.15f);
        Time.RunFrame(0.15f);
        Assert.Equal(1, group.alpha);
        WaittingDialog.Hide();
        Time.RunFrame(0.15f);
        // Showing again one frame into a hide brings the same dialog back to full alpha.
        WaittingDialog.Show();
        Time.RunFrame(0.15f);
        Time.RunFrame(0.15f);
        Assert.Equal(1, group.alpha);
        WaittingDialog.Hide();
        Time.RunFrame(0.15f);
        Time.RunFrame(0.15f);
        // Two frames after Hide the dialog is destroyed, so its bool conversion gives false.
        Assert.False(dialog);
        WaittingDialog.Show();
        Assert.True(UnityEngine.Object.FindObjectOfType<WaittingDialog>());
        // Destroys the new overlay so it does not stay in the live list for other tests.
        UnityEngine.Object.Destroy(UnityEngine.Object.FindObjectOfType<WaittingDialog>().gameObject);
        Time.timeScale = 1;
    }

    [Fact]
    public void CanvasFitsTheScreen()
    {
        // Each row holds aspect, canvas width, canvas height and camera size; the sizes fit half
        // the height at scale 0.01, for example 1365 x 0.01 / 2 = 6.825 and 1280 x 0.01 / 2 = 6.4.
        foreach (float[] screen in new[] { new[] { 0.5625f, 768, 1365, 6.83f }, new[] { 0.75f, 960, 1280, 6.4f } })
        {
            Camera camera = new GameObject("Camera").AddComponent<Camera>();
            camera.aspect = screen[0];
            GameObject canvas = new GameObject("Canvas");
            canvas.AddComponent<Canvas>().worldCamera = camera;
            canvas.AddComponent<CanvasScalerAdjust>();
            Assert.Equal(new Vector2(screen[1], screen[2]), ((RectTransform)canvas.transform).sizeDelta);
            // Compares to two decimal places, so 6.825 matches 6.83.
            Assert.Equal(screen[3], camera.orthographicSize, 2);
            Assert.Equal(0.01f, canvas.transform.localScale.x);
        }
    }

    [Fact]
    public void AnimatorRaisesStateEventsPerLayer()
    {
        StateMachineBehaviour4DotX events = new GameObject("Hero").AddComponent<StateMachineBehaviour4DotX>();
        Animator animator = events.GetComponent<Animator>();
        // Two layers make each event fire once per layer, with the layer index passed along.
        animator.layerCount = 2;
        List<string> log = new List<string>();
        Func<AnimatorStateInfo, string> name = info => Array.Find(new[] { "Idle", "Run", "Wave" }, state => Animator.StringToHash(state) == info.fullPathHash);
        events.onStateEnter += (a, info, layer) => log.Add("enter " + name(info) + layer);
        events.onStateUpdate += (a, info, layer) => log.Add("update " + name(info) + layer);
        events.onStateExit += (a, info, layer) => log.Add("exit " + name(info) + layer);
        animator.Play("Idle", 0);
        animator.Play("Wave", 1);
        Time.RunFrame(0.05f);
        Time.RunFrame(0.05f);
        animator.CrossFadeInFixedTime("Run", 0.1f, 0);
        Time.RunFrame(0.05f);
        Time.RunFrame(0.05f);
        // Frame one enters both states and frame two updates them; frame three starts the fade and
        // enters Run on layer 0, and frame four ends the 0.1-second fade, so Idle exits and Run
        // updates, while layer 1 updates on every frame after the first.
        Assert.Equal(new[] { "enter Idle0", "enter Wave1", "update Idle0", "update Wave1", "enter Run0", "update Wave1", "exit Idle0", "update Run0", "update Wave1" }, log);
        UnityEngine.Object.Destroy(events.gameObject);
    }
}
