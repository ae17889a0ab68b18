using UnityEngine;

/// <summary>
/// Cycles this renderer's main texture through myTextures one step per Desni or Levi request,
/// wrapping past either end.
/// </summary>
public class TextureSwapping : MonoBehaviour {
    public Texture[] myTextures = new Texture[16];
    /// <summary>
    /// Last valid index, set in Start from the array length; with 16 slots it is 15.
    /// </summary>
    int maxTextures;
    public int arrayPos;

    bool desni;
    bool levi;

    // Use this for initialization
    void Start()
    {
        //maksimalan broj tekstura je jedan manje od mogucnosti niza zbog pocetne pozicije!
        maxTextures = myTextures.Length - 1;

        desni = false;
        levi = false;
    }

    /// <summary>
    /// Only flags the request; the step happens in the next updateTextures, so several calls in one
    /// frame still move one step.
    /// </summary>
    public void Desni()
    {
        desni = true;
    }

    public void Levi()
    {
        levi = true;
    }

    public void updateTextures()
    {
        //nakon updejtovanja arrayPosona, mora promeniti tekstura na material update
        if (desni)
        {
            // Wraps forward, e.g. index 15 of 16 goes to 0.
            if (arrayPos == maxTextures)
            {
                //texture swap natrag na max texture count i na prvu poziciju - jer vracaju se teksture
                arrayPos = 0;
            }
            else
            {
                //ne dirati poziciju jer ne treba reset
                arrayPos++;
            }
            
            // Renderer.material gives this renderer its own material instance, so objects sharing
            // the material keep their texture.
            GetComponent<Renderer>().material.mainTexture = myTextures[arrayPos];
            desni = false;
        }

        // If both flags are set in one frame, the right step runs first, then the left step undoes
        // it.
        if(levi)
        {
            if(arrayPos == 0)
            {
                //teksture pocinju od najveceg broja teksture nazad
                arrayPos = maxTextures;
            }
            else
            {
                //ne dirati poziciju jer ne treba reset
                arrayPos--;
            }

            GetComponent<Renderer>().material.mainTexture = myTextures[arrayPos];
            levi = false;
        }
    }

    void Update()
    {
        updateTextures();
        PlayerPrefs.GetInt("Kostim0", 0);
        PlayerPrefs.GetInt("Kostim1", 0);
        PlayerPrefs.GetInt("Kostim2", 0);
        PlayerPrefs.GetInt("Kostim3", 0);
        PlayerPrefs.GetInt("Kostim4", 0);
        PlayerPrefs.GetInt("Kostim5", 0);
        PlayerPrefs.GetInt("Kostim6", 0);
        PlayerPrefs.GetInt("Kostim7", 0);
        PlayerPrefs.GetInt("Kostim8", 0);
        PlayerPrefs.GetInt("Kostim9", 0);
        PlayerPrefs.GetInt("Kostim10", 0);
        PlayerPrefs.GetInt("Kostim11", 0);
        PlayerPrefs.GetInt("Kostim12", 0);
        PlayerPrefs.GetInt("Kostim13", 0);
        PlayerPrefs.GetInt("Kostim14", 0);
        PlayerPrefs.GetInt("Kostim15", 0);
    }
}
