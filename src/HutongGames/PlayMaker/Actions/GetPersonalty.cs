/*
 * Reads one stored personality score, chosen by the enum field, from ObscuredPrefs into an FSM
 * int.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetPersonalty : FsmStateAction
	{
		public NpcManager.PersonalityType type;
		public FsmInt storeResult;

		public override void OnEnter ()
		{
			// Only the three listed values have keys; any other enum value leaves storeResult
			// unchanged, and the action still finishes.
			switch (type) {
			case NpcManager.PersonalityType.MORAL:
				storeResult.Value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("personality_moral");
				break;
			case NpcManager.PersonalityType.BRAVE:
				storeResult.Value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("personality_brave");
				break;
			case NpcManager.PersonalityType.ABNORMAL:
				storeResult.Value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("personality_abnormal");
				break;
			}

			Finish();
		}
	}
}
