/*
 * Collects the inventory positions that match one filter setting. Start fills the list once, and
 * Flash rebuilds it from each gem's state in Gem. The stored positions go stale whenever Gem
 * reorders or removes items, so Flash has to run again after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class GemItemFillter : MonoBehaviour {

	public enum ListType
	{
		ALL = 0,
		EQUIPED,
		NOT_EQUIPED,
		NEW,
	};
	public ListType type;

	public System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();

	// Use this for initialization
	void Start () {
		Flash();
	}

	public void Flash()
	{
		ids.Clear();

		int size = Gem.Count();
		for (int i = 0; i < size; i++)
		{
			Gem.State state = Gem.GetGemDataState(i);
			switch(type)
			{
				case ListType.ALL:
					ids.Add(i);
					break;
				case ListType.EQUIPED:
				if(state == Gem.State.EQUIP)
				{
					ids.Add(i);
				}
					break;
				case ListType.NOT_EQUIPED:
				if (state != Gem.State.EQUIP)
				{
					ids.Add(i);
				}
					break;
				// NEW excludes both equipped gems and gems in state NONE.
				case ListType.NEW:
				if (state == Gem.State.NEW)
				{
					ids.Add(i);
				}
					break;
			}
		}
	}
}
