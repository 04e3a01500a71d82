/*
 * Holds the ranking entry a result plate shows and makes the plate's Button interactable once
 * SetData is called, so GetData can hand the entry back.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

public class ResultRanking : MonoBehaviour
{

    private Dictionary<string, object> data;

    public Dictionary<string, object> GetData()
    {
        return data;
    }

    public void SetData(Dictionary<string, object> data)
    {
        this.data = data;
        
        var button = GetComponent<Button>();
        button.interactable = true;
    }
}
