/*
 * Types text into a UI Text one character at a time, page by page. StepMessage stops typing, moves
 * to the next page and calls actionEnd after the last one. Any key press completes the current
 * page or advances. With a cursor object, the cursor appears when a page finishes and the next
 * page waits for a key; without one, pages advance by themselves.
 */
using UnityEngine;
using System.Collections;

public class TalkEvent : MonoBehaviour {
	private const float TALK_WAIT = 0.04f;
	GameObject cursor;
	UnityEngine.UI.Text	content;
	bool isTalking = false;
	int	messageCount;
	string[] messages;
	int	charCount = 0;
	float waitRate;

	System.Action actionEnd;

	public void Talk(string str, GameObject textObject, GameObject cursor, System.Action actionEnd, float waitRate = 1f)
	{
		this.cursor = cursor;
		this.actionEnd = actionEnd;
		this.waitRate = waitRate;

		isTalking = true;
		// Pages are separated by '@', so "Hi@Bye" gives two pages.
		messages = str.Split('@');
		messageCount = 0;
		charCount = 0;
		content =  textObject.GetComponent<UnityEngine.UI.Text>();
		StartCoroutine(CoUpdateMessage());
	}

	IEnumerator CoUpdateMessage()
	{
		charCount = 0;
		content.text = string.Empty;
		if(cursor)cursor.SetActive (false);

		string message = GetMessage();		
		bool	isTagMode = false;
		string	progressText = string.Empty;
		string	endTag = string.Empty;
		while(message.Length > charCount)
		{
			char latterChar = message[charCount];
			// Tags are never typed. An opening tag appears whole and the next tag found is treated
			// as its closing tag, which is appended to the shown text until it is reached. For
			// example, "<b>Hi</b>" shows "<b>H</b>" and then "<b>Hi</b>".
			if(latterChar == '<')
			{
				if(isTagMode)
				{
					//タグ最終
					progressText += endTag;
					charCount = message.IndexOf('>', charCount);
					isTagMode = false;
					charCount++;
				}
				else
				{
					int pos = message.IndexOf('>', charCount);
					charCount = pos + 1;
					progressText = message.Substring(0, charCount);					
					int endTagStart = message.IndexOf('<', charCount);
					int endTagEnd = message.IndexOf('>', charCount);
					endTag = message.Substring(endTagStart, endTagEnd - endTagStart + 1);
					isTagMode = true;
				}
				if(message.Length <= charCount)break;
				latterChar = message[charCount];
			}
			progressText += latterChar;
			if(isTagMode)
			{
				content.text = progressText + endTag;
			}
			else
			{
				content.text = progressText;
			}
			charCount++;
			yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(TALK_WAIT * waitRate));
		}
		if(cursor)cursor.SetActive (true);
		else StepMessage();
	}

	string GetMessage()
	{
		string str = messages[messageCount];
        str = str.TrimStart('\n');      //@直後の改行が二行、詰めて表示にする
		return str;
	}

	void StepMessage()
	{
		StopAllCoroutines();
		messageCount++;
		if(messageCount >= messages.Length)
		{
			isTalking = false;
			if(cursor)cursor.SetActive (false);

			actionEnd();
		}
		else
		{
			StartCoroutine(CoUpdateMessage());
		}
	}

	void Update () {
		if(!isTalking)return;
		if(Input.anyKeyDown)
		{
			string str = GetMessage();
			// The first key press shows the full page. Setting charCount to the page length ends
			// the typing loop at its next check, which then shows the cursor or advances.
			if(str.Length > charCount)
			{
				content.text = str;
				charCount = str.Length;
			}
			else
			{
				StepMessage();
			}
		}
	}
}
