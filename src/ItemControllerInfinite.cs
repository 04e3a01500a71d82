/*
 * Connects an InfiniteScroll to its items: once setup finishes it subscribes to item updates and
 * lifts the parent ScrollRect's movement limits.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent (typeof(InfiniteScroll))]
public class ItemControllerInfinite : UIBehaviour , IInfiniteScrollSetup
{
    /// <summary>
    /// 初期化が完了後に呼ばれます
    /// </summary>
    public void OnPostSetupItems() {
        GetComponent<InfiniteScroll>().onUpdateItem.AddListener(OnUpdateItem);
        GetComponentInParent<UnityEngine.UI.ScrollRect>().movementType = UnityEngine.UI.ScrollRect.MovementType.Unrestricted;
    }

    /// <summary>
    /// アイテムの更新に呼ばれます。
    /// </summary>
    /// <param name="itemCount"></param>
    /// <param name="obj"></param>
	public void OnUpdateItem(int itemCount, GameObject obj)
	{
        // Each recycled item object must hold an IItem on itself or a child, and that IItem
        // receives the item's index.
        var item = obj.GetComponentInChildren<IItem>();
		item.UpdateItem(itemCount);
	}
}
