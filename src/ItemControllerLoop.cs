/*
 * Item hook that does not subscribe to InfiniteScroll itself; after setup it sets the parent
 * ScrollRect to unrestricted movement.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Itemの更新処理をフック
/// </summary>
[RequireComponent (typeof(InfiniteScroll))]
public class ItemControllerLoop : UIBehaviour
, IInfiniteScrollSetup
{
    private bool isSetuped = false;

    /// <summary>
    /// アイテム初期化完了時に呼び出されるメソッド
    /// </summary>
    public void OnPostSetupItems() {
        GetComponentInParent<UnityEngine.UI.ScrollRect>().movementType = UnityEngine.UI.ScrollRect.MovementType.Unrestricted;
        isSetuped = true;
    }
		
    /// <summary>
    /// アイテム更新時に呼び出されるメソッド
    /// </summary>
    /// <param name="itemCount">Item count.</param>
    /// <param name="obj">Object.</param>
    public void OnUpdateItem(int itemCount, GameObject obj)
    {
        // After OnPostSetupItems sets the flag, every call returns at once, so items are only
        // filled by calls made before setup completes.
        if (isSetuped) {
            return;
        }
        var item = obj.GetComponentInChildren<IItem>();
        item.UpdateItem(itemCount);
	}

}
