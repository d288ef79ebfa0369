/// <summary>
/// Wraps one template of type T as a shop entry.
/// </summary>
public class ShopItem<T>
{
    public T Template;
}
