/*
 * On Start, sets this object's Text to TextList row id, using the Japanese column when the game
 * language is Japanese and the US column otherwise.
 */
using UnityEngine;
using Google2u;

public class LocalizeText : MonoBehaviour
{
    public enum Type
    {
        COMMON,
    }
    [SerializeField]
    private int id;

    [SerializeField]
    private Type type;

	void Start () 
    {
        string text;
        if (GameData.GetLangueage() == SystemLanguage.Japanese)
        {
            text = TextList.Instance.Rows[id]._TEXT_JP;
        }
        else
        {
            text = TextList.Instance.Rows[id]._TEXT_US;
        }

		GetComponent<UnityEngine.UI.Text>().text = text;
	}
}
