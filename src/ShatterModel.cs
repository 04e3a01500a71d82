/*
 * Scatters the pieces of a split model. PostSplit moves each piece under this object's parent,
 * offset by the parent's position, and gives the parent a SelfKill with life_time 1.5 if it lacks
 * one. Even-indexed and odd-indexed pieces are tweened to opposite sides while kinematic, then
 * released to physics with a random spin about X.
 */
using UnityEngine;
using System.Collections;

public class ShatterModel : MonoBehaviour {

    public Vector3 splitVec;
    IEnumerator updateAnime(GameObject piece, bool isLeft, Vector3 splitVec)
    {

        var rigidBody = piece.GetComponent<Rigidbody>();
        rigidBody.isKinematic = true;

        var pos = piece.transform.position;
        Quaternion rot = Quaternion.identity;
        float sign;
        if (isLeft)
        {
            rot = Quaternion.AngleAxis(0, Vector3.forward);
            sign = -1;
        }
        else
        {
            rot = Quaternion.AngleAxis(180, Vector3.forward);
            sign = 1;
        }
        // Trace for splitVec (1,0,0): a left piece gets add (2,0,0), which is halved to (1,0,0)
        // because y is 0 and then gets y -2, ending at (1,-2,0). A right piece, rotated 180° about
        // Z, ends at (-1,2,0).
        Vector3 add = rot* (splitVec*2);


        if (splitVec.y == 0){
            add *= 0.5f;
            add.y += 2*sign;
        }

        if (splitVec.x == 0)
        {
            add *= 0.5f;
            add.x += 2 * sign;
        }



        pos = pos + add;
        LeanTween.move(piece, pos, 0.4f).setEase(LeanTweenType.easeOutExpo);

        // Physics resumes at 0.3 s, before the 0.4 s tween ends; the check covers pieces destroyed
        // meanwhile.
        yield return new WaitForSeconds(0.3f);

        if (piece && rigidBody)
        {
            rigidBody.isKinematic = false;
            rigidBody.angularVelocity = new Vector3(Random.Range(1f, 5f), 0.0f, 0.0f);

        }
       
    }

	public void PostSplit(GameObject[] newGameObjects)
	{


        int index = 0;
		foreach (GameObject go in newGameObjects)
		{
            go.transform.SetParent(transform.parent);
            if (transform.parent.GetComponent<SelfKill>() == null)
            {
                transform.parent.gameObject.AddComponent<SelfKill>().life_time = 1.5f;
            }

            go.transform.position += transform.parent.position;

            Vector3 scale = go.transform.localScale;
            go.transform.localScale = scale;

            SingletonMonoBehaviour<GameManager>.Instance.StartCoroutine(updateAnime(go, index % 2 == 0,splitVec));

            index++;
		}








    }
}
