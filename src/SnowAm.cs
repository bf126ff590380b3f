/*
 * Publishes snow settings as global shader values: Start sends texture, shininess, amount and
 * start height once, and Update re-sends amount and height every frame while keys 1 and 2 step the
 * amount.
 */
using UnityEngine;

public class SnowAm : MonoBehaviour {

    public Texture2D SnowTexture;

    public float SnowAmount = 0.6f;
    public float SnowStartHeight = 100;

    public float snowShininess = 0.15f;

    void Start()
    {
        if( SnowTexture )
        {
            Shader.SetGlobalTexture( "_SnowTexture", SnowTexture );
        }

        Shader.SetGlobalFloat("_snowShininess", snowShininess );
        Shader.SetGlobalFloat("_SnowAmount", SnowAmount );
        Shader.SetGlobalFloat("_SnowStartHeight", SnowStartHeight );

    }

    void Update()
    {
        Shader.SetGlobalFloat("_SnowAmount", SnowAmount );
        Shader.SetGlobalFloat("_SnowStartHeight", SnowStartHeight );

        
        // Steps of 0.025 keep the amount between about 0.025 and 0.975, and since the values are
        // sent before these checks, a change reaches shaders on the next frame.
        if (Input.GetKey("1") & SnowAmount > 0.025f) {

		SnowAmount = SnowAmount - 0.025f;

	}
        if (Input.GetKey("2") & SnowAmount < 0.975f)
        {

            SnowAmount = SnowAmount + 0.025f;
        }

        Debug.Log(SnowAmount);

	
    }

}
