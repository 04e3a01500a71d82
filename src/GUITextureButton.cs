/*
 * Abstract mouse-driven button that swaps a GUITexture between normal, hover and pressed textures.
 * It calls the subclass's Decide as soon as the mouse goes down, not on release.
 */
using UnityEngine;

public abstract class GUITextureButton : MonoBehaviour
{
    public GameObject textureObject;
    public Texture textureNomal;
    public Texture textureHover;
    public Texture textureActive;

    public abstract void Decide();

    void Start()
    {
        // Without an assigned target, the button's own object must carry the GUITexture.
        if(textureObject == null) textureObject = this.gameObject;
    }

    void OnMouseDown()
    {
        textureObject.GetComponent<GUITexture>().texture = textureActive;
        Decide();
    }

    void OnMouseUp()
    {
        textureObject.GetComponent<GUITexture>().texture = textureNomal;
    }

    void OnMouseExit()
    {
        textureObject.GetComponent<GUITexture>().texture = textureNomal;
    }

    void OnMouseEnter()
    {
        textureObject.GetComponent<GUITexture>().texture = textureHover;
    }

    void OnMouseOver() {
    }
}
