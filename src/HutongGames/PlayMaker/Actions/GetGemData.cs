/*
 * FSM action that copies one gem setting, chosen by the enum, from the single record returned by
 * Gem.GetData into storeResult.
 */
using System;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemData : FsmStateAction
	{
		public FsmInt storeResult;
		public Type type;
		public override void OnEnter()
		{
			// Each enum value maps to the field with the same name plus a leading underscore. A
			// value without a case leaves storeResult unchanged, but the action still finishes.
			switch(this.type)
			{
			case Type.EQUIP_MAX:
				this.storeResult.Value = Gem.GetData()._EQUIP_MAX;
				break;
			case Type.BUY_PRICE:
				this.storeResult.Value = Gem.GetData()._BUY_PRICE;
				break;
			case Type.SELL_PRICE:
				this.storeResult.Value = Gem.GetData()._SELL_PRICE;
				break;
			case Type.EQUIP_ADD:
				this.storeResult.Value = Gem.GetData()._EQUIP_ADD;
				break;
			case Type.EQUIP_BUY_PRICE:
				this.storeResult.Value = Gem.GetData()._EQUIP_BUY_PRICE;
				break;
			case Type.EQUIP_BUY_MAX:
				this.storeResult.Value = Gem.GetData()._EQUIP_BUY_MAX;
				break;
			case Type.INVENTORY_ADD:
				this.storeResult.Value = Gem.GetData()._INVENTORY_ADD;
				break;
			case Type.INVENTORY_BUY_PRICE:
				this.storeResult.Value = Gem.GetData()._INVENTORY_BUY_PRICE;
				break;
			case Type.INVENTORY_BUY_MAX:
				this.storeResult.Value = Gem.GetData()._INVENTORY_BUY_MAX;
				break;
			}
			base.Finish();
		}

		/// <summary>
		/// A new member needs a matching case above, or reading it returns nothing.
		/// </summary>
		public enum Type
		{
			EQUIP_MAX,
			BUY_PRICE,
			SELL_PRICE,
			EQUIP_ADD,
			EQUIP_BUY_PRICE,
			EQUIP_BUY_MAX,
			INVENTORY_ADD,
			INVENTORY_BUY_PRICE,
			INVENTORY_BUY_MAX
		}
	}
}
