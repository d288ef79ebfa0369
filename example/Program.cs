/*
 * Runs the project's scripts on a small engine replacement and prints what they do: the language
 * and background table, the canvas size fitted to a given screen, a scroll view with one shop item
 * per background that is scrolled and tapped, the waiting overlay shown and hidden while time is
 * paused, and an animator's state events. Frames moves the scene on by fixed 0.05-second frames
 * through Time.RunFrame.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

// Does the engine's part: builds the scene's objects, runs frames and stands in for the player.
int width = args.Length > 1 ? int.Parse(args[0]) : 1080;
// Both sizes come from the arguments only when at least two are given; otherwise the screen is
// 1080 x 1920.
int height = args.Length > 1 ? int.Parse(args[1]) : 1920;
void Frames(int count)
{
    for (int i = 0; i < count; ++i)
        Time.RunFrame(0.05f);
}

Console.WriteLine("Language: " + Application.systemLanguage);
foreach (BackgroundTemplate template in BackgroundTemplate.Dic().Values)
    Console.WriteLine($"Background {template.key}: {template.name}, price {template.price}");

Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
camera.aspect = (float)width / height;
GameObject canvas = new GameObject("Canvas");
canvas.AddComponent<Canvas>().worldCamera = camera;
canvas.AddComponent<CanvasScalerAdjust>();
RectTransform canvasRect = (RectTransform)canvas.transform;
Console.WriteLine($"Screen {width} x {height}: canvas {canvasRect.sizeDelta.x} x {canvasRect.sizeDelta.y}, camera size {camera.orthographicSize:0.00}");

ScrollRectCenter scroll = new GameObject("ScrollView").AddComponent<ScrollRectCenter>();
scroll.transform.SetParent(canvas.transform);
scroll.content = (RectTransform)new GameObject("Content").transform;
scroll.content.SetParent(scroll.transform);
float x = 0;
foreach (BackgroundTemplate template in BackgroundTemplate.Dic().Values)
{
    ShopBackgroundItem item = ShopBackgroundItem.Create(scroll.content, new ShopItem<BackgroundTemplate> { Template = template });
    item.ccShopBackgroundItem_RectTransform.anchoredPosition = new Vector2(x, 0);
    // Items sit 300 apart along x, with the first at 0.
    x += 300;
    item.onClick = tapped => Console.WriteLine("Tapped " + tapped.item.Template.name);
}
for (int i = 0; i < 2; ++i)
{
    // Scrolling the content by -300 per step puts item i at the centre: at i = 1 the content is at
    // -300 and the second item at 300, so its distance is 0.
    scroll.content.anchoredPosition = new Vector2(-300 * i, 0);
    Frames(3);
    for (int j = 0; j < scroll.content.childCount; ++j)
    {
        ShopBackgroundItem item = scroll.content.GetChild(j).GetComponent<ShopBackgroundItem>();
        if (item.ccselected_Image.color.a == 1)
            Console.WriteLine($"Centred {item.item.Template.name} at scale {item.transform.localScale.x:0.00}");
    }
}
scroll.content.GetChild(1).GetComponent<ScrollRectClick>().OnPointerClick(new PointerEventData());

// With timeScale 0, deltaTime is 0, so the overlay can fade only on unscaled time; six frames are
// 0.3 seconds.
Time.timeScale = 0;
WaittingDialog.Show();
Frames(6);
Console.WriteLine($"Overlay alpha {WaittingDialog.FindObjectOfType<WaittingDialog>().GetComponent<CanvasGroup>().alpha:0.00} while paused");
WaittingDialog.Hide();
Frames(6);
Console.WriteLine("Overlay gone: " + !WaittingDialog.FindObjectOfType<WaittingDialog>());
Time.timeScale = 1;

string[] states = { "Idle", "Run" };
StateMachineBehaviour4DotX events = new GameObject("Hero").AddComponent<StateMachineBehaviour4DotX>();
Animator animator = events.GetComponent<Animator>();
// Maps a hash back to its name by hashing each known name; a hash that matches none gives null.
string Name(AnimatorStateInfo info) => Array.Find(states, state => Animator.StringToHash(state) == info.fullPathHash);
events.onStateEnter += (a, info, layer) => Console.WriteLine($"Enter {Name(info)} on layer {layer}");
events.onStateUpdate += (a, info, layer) => Console.WriteLine($"Update {Name(info)} on layer {layer}");
events.onStateExit += (a, info, layer) => Console.WriteLine($"Exit {Name(info)} on layer {layer}");
animator.Play("Idle", 0);
Frames(2);
// The 0.1-second fade spans two 0.05-second frames, so Run becomes the current state on the second
// of the three frames.
animator.CrossFadeInFixedTime("Run", 0.1f, 0);
Frames(3);
