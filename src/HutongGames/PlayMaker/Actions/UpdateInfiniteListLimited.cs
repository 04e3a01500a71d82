/*
 * FSM action that refreshes an infinite scroll list. When the owner has a gem filter, it first
 * resizes the list to the filter's result.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class UpdateInfiniteListLimited : FsmStateAction
	{
		[Tooltip("InfiniteScroll, ItemControllerLimited が付いているGameObject")]
		public FsmOwnerDefault gameObject;
		
		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(gameObject);

			InfiniteScroll infiniteScroll = ownerDefaultTarget.GetComponent<InfiniteScroll>();
			GemItemFillter filter = ownerDefaultTarget.GetComponent<GemItemFillter>();
			// With a filter present, Flash runs before the count is read, so SetMax receives the
			// filtered ID count, and an ItemControllerLimited must then sit on the same object.
			// Without a filter, only UpdateAll runs.
			if (filter)
			{
				ItemControllerLimited controller = ownerDefaultTarget.GetComponent<ItemControllerLimited>();

				filter.Flash();
				int itemCount = filter.ids.Count;
				controller.SetMax(itemCount);
			}
			
			infiniteScroll.UpdateAll();
			base.Finish();
		}
	}
}
