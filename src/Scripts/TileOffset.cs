using UnityEngine;

public class TileOffset : MonoBehaviour
{
    public MeshRenderer piso;
    public float velocidad;
    public ScoreManager scm;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scrolls the floor texture. Renderer.material works on a per-renderer instance, so the
        // shared material is untouched.
        piso.material.mainTextureOffset = piso.material.mainTextureOffset + new Vector2(velocidad * Time.deltaTime, 0);
        if (scm.vida <= 0)
        {
            velocidad = 0;
        }
        
    }
}
