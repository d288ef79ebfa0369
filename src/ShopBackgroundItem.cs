/*
 * A shop entry for one background choice, which a centring scroll view highlights. Create
 * instantiates the prefab, attaches this component, stores the shop item and then runs Init. Init
 * loads the template's sprite, dims it to black, hides the "selected" overlay and subscribes to
 * the click component. The OnEnter and OnExit overrides switch between a lit state at scale 0.45
 * and a dimmed state at scale 0.25. Clicks are passed to onClick along with this item.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ShopBackgroundItem : ScrollRectCenter.ScrollRectCenterItem
{
    #region ccShopBackgroundItem
    /// <summary>
    /// Component references are cached on first access, so each lookup runs once per instance and
    /// not on every use.
    /// </summary>
    private GameObject mShopBackgroundItem;
    private Transform mShopBackgroundItemTransform;
    private RectTransform mShopBackgroundItem_RectTransform;
    private CanvasRenderer mShopBackgroundItem_CanvasRenderer;
    private Image mShopBackgroundItem_Image;
    private ScrollRectClick mShopBackgroundItem_ScrollRectClick;
    // 访问 ShopBackgroundItem
    public GameObject ccShopBackgroundItem
    {
        get
        {
            if (!mShopBackgroundItem) mShopBackgroundItem = gameObject;
            return mShopBackgroundItem;
        }
    }
    /// 访问 GameObject 的 Transform
    public Transform ccShopBackgroundItemTransform
    {
        get
        {
            if (!mShopBackgroundItemTransform) mShopBackgroundItemTransform = ccShopBackgroundItem.transform;
            return mShopBackgroundItemTransform;
        }
    }
    // 访问 ShopBackgroundItem 的 RectTransform
    public RectTransform ccShopBackgroundItem_RectTransform
    {
        get
        {
            if (mShopBackgroundItem_RectTransform == null) mShopBackgroundItem_RectTransform = ccShopBackgroundItem.GetComponent<RectTransform>();
            return mShopBackgroundItem_RectTransform;
        }
    }
    // 访问 ShopBackgroundItem 的 CanvasRenderer
    public CanvasRenderer ccShopBackgroundItem_CanvasRenderer
    {
        get
        {
            if (mShopBackgroundItem_CanvasRenderer == null) mShopBackgroundItem_CanvasRenderer = ccShopBackgroundItem.GetComponent<CanvasRenderer>();
            return mShopBackgroundItem_CanvasRenderer;
        }
    }
    // 访问 ShopBackgroundItem 的 Image
    public Image ccShopBackgroundItem_Image
    {
        get
        {
            if (mShopBackgroundItem_Image == null) mShopBackgroundItem_Image = ccShopBackgroundItem.GetComponent<Image>();
            return mShopBackgroundItem_Image;
        }
    }
    // 访问 ShopBackgroundItem 的 ScrollRectClick
    public ScrollRectClick ccShopBackgroundItem_ScrollRectClick
    {
        get
        {
            if (mShopBackgroundItem_ScrollRectClick == null) mShopBackgroundItem_ScrollRectClick = ccShopBackgroundItem.GetComponent<ScrollRectClick>();
            return mShopBackgroundItem_ScrollRectClick;
        }
    }
    #endregion
    #region ccselected
    private GameObject mselected;
    private Transform mselectedTransform;
    private RectTransform mselected_RectTransform;
    private CanvasRenderer mselected_CanvasRenderer;
    private Image mselected_Image;
    // 访问 selected
    public GameObject ccselected
    {
        get
        {
            // This searches every child for one named "selected". While nothing is found the field
            // stays null, so the search runs again on the next access.
            if (!mselected) mselected = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "selected");
            return mselected;
        }
    }
    /// 访问 GameObject 的 Transform
    public Transform ccselectedTransform
    {
        get
        {
            if (!mselectedTransform) mselectedTransform = ccselected.transform;
            return mselectedTransform;
        }
    }
    // 访问 selected 的 RectTransform
    public RectTransform ccselected_RectTransform
    {
        get
        {
            if (mselected_RectTransform == null) mselected_RectTransform = ccselected.GetComponent<RectTransform>();
            return mselected_RectTransform;
        }
    }
    // 访问 selected 的 CanvasRenderer
    public CanvasRenderer ccselected_CanvasRenderer
    {
        get
        {
            if (mselected_CanvasRenderer == null) mselected_CanvasRenderer = ccselected.GetComponent<CanvasRenderer>();
            return mselected_CanvasRenderer;
        }
    }
    // 访问 selected 的 Image
    public Image ccselected_Image
    {
        get
        {
            if (mselected_Image == null) mselected_Image = ccselected.GetComponent<Image>();
            return mselected_Image;
        }
    }
    #endregion
    public ShopItem<BackgroundTemplate> item;
    public System.Action<ShopBackgroundItem> onClick;
    public static ShopBackgroundItem Create(Transform parent, ShopItem<BackgroundTemplate> item)
    {
        // The component is added at runtime, so the prefab itself does not need to carry it.
        var go = YHUtils.Instantiate("UI/Prefabs/Shop/ShopBackgroundItem", parent);
        var shopBackgroundItem = go.AddComponent<ShopBackgroundItem>();
        // The item must be assigned before Init, because Init reads item.Template.name to choose
        // the sprite.
        shopBackgroundItem.item = item;
        shopBackgroundItem.Init();
        return shopBackgroundItem;
    }
    void Init()
    {
        // The sprite is taken from the Background atlas by the template's name. SetNativeSize then
        // sizes the rect to that sprite, so the later scale tweens are relative to that native
        // size.
        ccShopBackgroundItem_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Background, item.Template.name);
        ccShopBackgroundItem_Image.SetNativeSize();
        // The item starts black with the overlay invisible, which is the same look OnExit
        // produces. Unfocused items therefore look alike whether or not they have ever been
        // centred.
        ccShopBackgroundItem_Image.color = Color.black;
        // Setting alpha to zero hides the overlay while keeping it active.
        ccselected_Image.color = new Color(1, 1, 1, 0);
        // Create calls Init once per instance, so this handler is added only once.
        ccShopBackgroundItem_ScrollRectClick.onClick += OnClick;
    }
    public override void OnEnter()
    {
        // Any running tween is stopped first so enter and exit tweens never overlap. For example,
        // an exit interrupted at scale 0.35 is followed by a tween from 0.35 up to 0.45 over 0.1
        // seconds.
        transform.DOKill();
        transform.DOScale(0.45f, 0.1f).SetEase(Ease.Linear);
        ccShopBackgroundItem_Image.color = Color.white;
        ccselected_Image.color = Color.white;
    }
    public override void OnExit()
    {
        transform.DOKill();
        // The item shrinks back to 0.25 over the same 0.1 seconds, starting from wherever the
        // previous tween stopped.
        transform.DOScale(0.25f, 0.1f).SetEase(Ease.Linear);
        ccShopBackgroundItem_Image.color = Color.black;
        ccselected_Image.color = new Color(1, 1, 1, 0);
    }
    private void OnClick()
    {
        // When nothing has subscribed to onClick, the click is ignored.
        if (onClick != null)
        {
            onClick(this);
        }
    }
}
