/*
 * Puts on this object's material the texture whose index is stored under Texture, picked from the
 * TextureSwapping array on the same object.
 */
using UnityEngine;

public class PamtiTexturu : MonoBehaviour {


    private TextureSwapping _TextureSwapping;


    // Use this for initialization
    void Start () {


        _TextureSwapping = GetComponent<TextureSwapping>();
        if (_TextureSwapping == null)
        {
            Debug.Log("_TextureSwapping is null. This is the problem");
        }

             // With nothing stored, the index falls back to arrayPos.
             GetComponent<Renderer>().material.mainTexture = _TextureSwapping.myTextures[PlayerPrefs.GetInt("Texture", _TextureSwapping.arrayPos)];
	
	}

}
