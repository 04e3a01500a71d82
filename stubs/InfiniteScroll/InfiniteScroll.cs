// Stand-in for the InfiniteScroll plug-in (InfiniteScroll, IInfiniteScrollSetup). No scrolling:
// item i stays item i. On Start it makes instantateItemCount items, clones of its prototype
// (itemPrototype, or else its first child) under itself, and hands each to every
// IInfiniteScrollSetup on its object (OnUpdateItem), then calls their OnPostSetupItems, as the
// plug-in does. UpdateAll raises onUpdateItem(i, item) again for every item.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public interface IInfiniteScrollSetup
{
	void OnPostSetupItems();
	void OnUpdateItem(int itemCount, GameObject obj);
}

public class InfiniteScroll : UIBehaviour
{
	[System.Serializable]
	public class OnItemPositionChange : UnityEvent<int, GameObject> { }

	[SerializeField] RectTransform itemPrototype;
	[SerializeField] int instantateItemCount = 9;

	public OnItemPositionChange onUpdateItem = new OnItemPositionChange();

	readonly List<GameObject> items = new List<GameObject>();

	/// <summary>Height of one item (its prototype's), 0 without a prototype.</summary>
	public float itemScale
	{
		get { return itemPrototype != null ? itemPrototype.sizeDelta.y : 0f; }
	}

	void Start()
	{
		if (itemPrototype == null && transform.childCount > 0) {
			itemPrototype = transform.GetChild(0) as RectTransform;
		}
		IInfiniteScrollSetup[] controllers = GetComponents<IInfiniteScrollSetup>();
		if (itemPrototype != null) {
			itemPrototype.gameObject.SetActive(false);
			for (int i = 0; i < instantateItemCount; i++) {
				GameObject item = Instantiate(itemPrototype.gameObject);
				item.transform.SetParent(transform, false);
				item.name = i.ToString();
				item.SetActive(true);
				items.Add(item);
				foreach (IInfiniteScrollSetup controller in controllers) {
					controller.OnUpdateItem(i, item);
				}
			}
		}
		foreach (IInfiniteScrollSetup controller in controllers) {
			controller.OnPostSetupItems();
		}
	}

	public void UpdateAll()
	{
		for (int i = 0; i < items.Count; i++) {
			onUpdateItem.Invoke(i, items[i]);
		}
	}
}
