using UnityEngine;

public class ArrowRotation : MonoBehaviour
{
    public GameObject[] ObjectPosition;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      
        // Null after the last point is reached, so the arrow keeps its last facing.
        if (PointCollection.ArrowRotationGameObject != null)
        {
            transform.LookAt(PointCollection.ArrowRotationGameObject.transform);
        }
    }
}
