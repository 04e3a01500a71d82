/*
 * Spreads the copying of a prefab over several frames with a coroutine run on the singleton. A new
 * root is built under the parent, each top-level child of the original is instantiated in its own
 * frame, and then the callback runs.
 */
using UnityEngine;
using System.Collections;

public class InstantiateAsyncManager : SingletonMonoBehaviour<InstantiateAsyncManager>
{
    /// <summary>
    /// Copies original under parent, one child per frame. parent stays hidden until the copy is
    /// complete, then endCallBack runs.
    /// </summary>
    public static void InstantiateAsync(GameObject original, Transform parent, System.Action endCallBack)
    {
        Instance.StartCoroutine(Instance.coInstantiate(original, parent, endCallBack));
    }

    public IEnumerator coInstantiate(GameObject original, Transform parent, System.Action endCallBack)
    {
        parent.gameObject.SetActive(false);

        // The root is a new empty object that copies only the name, tag, layer and, if present,
        // the RectTransform layout. Other components on the original's root are not carried over.
        GameObject go = new GameObject(original.name);
        go.transform.SetParent(parent, false);
        go.tag = original.tag;
        go.layer = original.layer;

        RectTransform originalRect = original.GetComponent<RectTransform>();
        if (originalRect != null)
        {
            RectTransform rect = go.AddComponent<RectTransform>();
            rect.pivot = originalRect.pivot;
            rect.anchorMax = originalRect.anchorMax;
            rect.anchorMin = originalRect.anchorMin;
            rect.sizeDelta = originalRect.sizeDelta;
            rect.anchoredPosition = originalRect.anchoredPosition;
            rect.localScale = originalRect.localScale;
            rect.localRotation = originalRect.localRotation;
        }

        // Each direct child is copied with its whole subtree in one Instantiate call, so a prefab
        // with four children takes four frames.
        foreach (Transform child in original.transform)
        {
            GameObject newObj = GameObject.Instantiate(child.gameObject);
            newObj.transform.SetParent(go.transform, false);
            yield return null;
        }

        // The parent is set active here whatever its state was before the call.
        parent.gameObject.SetActive(true);
        if (endCallBack != null)
        {
            endCallBack();
        }
    }
}
