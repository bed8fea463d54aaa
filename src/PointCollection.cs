using UnityEngine;

public class PointCollection : MonoBehaviour
{
    public GameObject[] Points;
    public static GameObject ArrowRotationGameObject;
    public static int Index=0;
    /// <summary>
    /// Resets the shared Index and shows only the first point, which becomes the arrow target. Both
    /// statics are shared by every instance in the scene.
    /// </summary>
    private void Awake()
    {
        Index = 0;
        for (int i = 0; i < Points.Length; i++)
        {
            if (i == 0)
            {
                Points[i].gameObject.SetActive(true);
                ArrowRotationGameObject = Points[i].gameObject;
            }
            else
            {
                Points[i].gameObject.SetActive(false);
            }

        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
