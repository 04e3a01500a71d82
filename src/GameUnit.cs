/*
 * Base component for objects placed on the field; its billboard helper gives a transform the
 * camera's rotation, with a half turn added when flip is set.
 */
using UnityEngine;
/// <summary>
/// ゲームに使用される実行ユニット(base)
/// フィールドに置かれるようなオブジェクトなどのベース
/// </summary>
public class GameUnit : MonoBehaviour
{

	protected void updateBillboard(Camera target, Transform trans, bool flip)
	{
		Vector3 pos = target.transform.position;
		Quaternion rot = target.transform.rotation;
		if (flip) {
			rot *= Quaternion.FromToRotation(Vector3.right, Vector3.left);
		}
		pos.y = trans.position.y;
		trans.LookAt(pos);
		trans.rotation = rot;
	}

}
