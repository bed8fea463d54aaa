/*
 * When the Player enters, advances the shared step in PointCollection.Index, using the
 * PointCollection on this object's root. Example: with 4 points at Index 1, point 1 is hidden,
 * point 2 is shown and the arrow aims there. At Index 3 the arrow target is cleared and point 3 is
 * hidden.
 */
using UnityEngine;

public class PointCollission : MonoBehaviour
{
    private int index;
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            index = PointCollection.Index;
            if (index < transform.root.GetComponent<PointCollection>().Points.Length - 1)
            {
                transform.root.GetComponent<PointCollection>().Points[index].SetActive(false);
                transform.root.GetComponent<PointCollection>().Points[++index].SetActive(true);
                PointCollection.ArrowRotationGameObject = transform.root.GetComponent<PointCollection>().Points[index];
                PointCollection.Index = index;
            }
            else
            {
                PointCollection.ArrowRotationGameObject = null;
                transform.root.GetComponent<PointCollection>().Points[index].SetActive(false);
            }

         }
    }
}
