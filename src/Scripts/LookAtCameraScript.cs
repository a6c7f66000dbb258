using UnityEngine;

public class LookAtCameraScript : MonoBehaviour
{
    public float speed;
    public ScoreManager scm;
    // Start is called before the first frame update
    void Start()
    {
        scm = FindObjectOfType<ScoreManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along local -x at speed units per second, and stops once the lives reach zero.
        gameObject.transform.Translate(speed * -1 *Time.deltaTime, 0, 0);
        if(scm.vida <= 0)
        {
            speed = 0;
        }
}

    private void OnTriggerEnter(Collider col)
    {
         // Any collider passes this check, so the object is destroyed on its first trigger
         // contact.
         if (col)
        {
            Destroy(this.gameObject);
          
        }
}
}
