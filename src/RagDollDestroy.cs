using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RagDollDestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The ragdoll is removed 5 seconds after it appears. WaitForSeconds counts scaled time.
        StartCoroutine(objectDestroy());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator objectDestroy()
    {
        yield return new WaitForSeconds(5f);
        Destroy(this.gameObject);
    }
}
