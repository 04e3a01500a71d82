using UnityEngine;

public class SelfKill : MonoBehaviour {

    float timer = 0;

    public float life_time = 10;

	// Update is called once per frame
	void Update () {
        // Time.deltaTime is scaled, so changing timeScale also changes when the object is removed.
        timer += Time.deltaTime;
        if (timer >= life_time)
            GameObject.Destroy(this.gameObject);
    }
}
