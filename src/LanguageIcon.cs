/*
 * Holds the sprites that ranking rows pick by a clamped language id.
 */
using UnityEngine;
using System.Collections.Generic;

public class LanguageIcon : MonoBehaviour {
	public List<Sprite> icons;
}
