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
      
        if (PointCollection.ArrowRotationGameObject != null)
        {
            transform.LookAt(PointCollection.ArrowRotationGameObject.transform);
            var TempPosition = transform.position;
            TempPosition.x = 0;
            TempPosition.y = 0;
        }
    }
}
