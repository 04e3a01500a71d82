using UnityEngine;
using System.Collections;

public class InstantiateAsyncManager : SingletonMonoBehaviour<InstantiateAsyncManager>
{
    /// <summary>
    /// Copies obj under self, one child per frame. self stays hidden until the copy is complete,
    /// then endCallBack runs.
    /// </summary>
    public static void InstantiateAsync(GameObject obj, Transform self, System.Action endCallBack)
    {
        Instance.StartCoroutine(Instance.coInstantiate(obj, self, endCallBack));
    }

    public IEnumerator coInstantiate(GameObject obj, Transform self, System.Action endCallBack)
    {
        self.gameObject.SetActive(false);

        // The root copies only the name, tag, layer and RectTransform layout, not the other
        // components.
        GameObject go = new GameObject(obj.name);
        go.transform.SetParent(self, false);
        go.tag = obj.tag;
        go.layer = obj.layer;

        RectTransform rect = obj.GetComponent<RectTransform>();
        if (rect != null)
        {
            RectTransform rect2 = go.AddComponent<RectTransform>();
            rect2.pivot = rect.pivot;
            rect2.anchorMax = rect.anchorMax;
            rect2.anchorMin = rect.anchorMin;
            rect2.sizeDelta = rect.sizeDelta;
            rect2.anchoredPosition = rect.anchoredPosition;
            rect2.localScale = rect.localScale;
            rect2.localRotation = rect.localRotation;
        }

        foreach (Transform child in obj.transform)
        {
            GameObject newObj = GameObject.Instantiate(child.gameObject);
            newObj.transform.SetParent(go.transform, false);
            // Yielding after each child spreads the instantiate cost over frames.
            yield return null;
        }

        self.gameObject.SetActive(true);
        if (endCallBack != null)
        {
            endCallBack();
        }
    }
}
