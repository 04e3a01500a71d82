using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A list of max rows: rows 0..max-1 are filled, the others are hidden, and the content is sized to max rows.
/// </summary>
[RequireComponent (typeof(InfiniteScroll))]
public class ItemControllerLimited : UIBehaviour , IInfiniteScrollSetup
{
	[SerializeField]
	private int max = 30;

	public void OnPostSetupItems() {
		GetComponent<InfiniteScroll>().onUpdateItem.AddListener(OnUpdateItem);
		// Elastic: the list stops at its first and last row.
		GetComponentInParent<UnityEngine.UI.ScrollRect>().movementType = UnityEngine.UI.ScrollRect.MovementType.Elastic;
		updateSize();
	}

	/// <summary>
	/// Changes the row count; the rows are refreshed by the next InfiniteScroll.UpdateAll.
	/// </summary>
	public void SetMax(int count) {
		max = count;
		updateSize();
	}

	public void OnUpdateItem(int itemCount, GameObject obj)
	{
		if (itemCount < 0 || itemCount >= max) {
			obj.SetActive(false);
			return;
		}
		obj.SetActive(true);
		var item = obj.GetComponentInChildren<IItem>();
		item.UpdateItem(itemCount);
	}

	private void updateSize()
	{
		var infiniteScroll = GetComponent<InfiniteScroll>();
		var rectTransform = GetComponent<RectTransform>();
		var delta = rectTransform.sizeDelta;
		delta.y = infiniteScroll.itemScale * max;
		rectTransform.sizeDelta = delta;
	}
}
