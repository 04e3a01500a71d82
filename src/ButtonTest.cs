/*
 * Loads the result UI and how-to window prefabs asynchronously, then copies the result UI under
 * this object's parent through InstantiateAsyncManager. Once copying ends, it hides the objects
 * tagged canvasResult2 and resultButton. Load starts the coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class ButtonTest : MonoBehaviour {
    IEnumerator coLoad()
    {
        ResourceRequest request_result = Resources.LoadAsync("Prefabs/ResultUI_Root");
        ResourceRequest request_how_to = Resources.LoadAsync("Prefabs/HowTo_Window");

        // Polls once per frame end until both requests report done.
        while (!request_result.isDone || !request_how_to.isDone)
        {
            yield return new WaitForEndOfFrame();
        }
        InstantiateAsyncManager.InstantiateAsync(request_result.asset as GameObject, transform.parent, () =>
        {
            Transform root = GameObject.FindGameObjectWithTag("canvasResult2").transform;
            Transform button = GameObject.FindGameObjectWithTag("resultButton").transform;

            root.gameObject.SetActive(false);
            button.gameObject.SetActive(false);
        });
    }

	public void Load () {
        StartCoroutine(coLoad());
	}
}
