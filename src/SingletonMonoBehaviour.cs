/*
 * Gives each MonoBehaviour subclass one shared instance, found in the scene on first access or
 * created on a new GameObject when none exists, then cached in a static field.
 */
using System;
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T Instance {
		get {
			if (instance == null) {
				Type t = typeof(T);

				instance = (T)FindObjectOfType (t);
				if (instance == null) {
					GameObject new_object = new GameObject (t.ToString (), t);
					instance = new_object.GetComponent<T> ();
					if (instance == null) {
						Debug.LogError (typeof(T) + " is nothing");
					}
				}
			}

			return instance;
		}
	}

	private static T instance;
}
