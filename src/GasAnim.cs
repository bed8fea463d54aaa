/*
 * Holds a GasAnim1 reference and two public methods, Gas1 and Gas2, whose bodies are empty.
 */
using UnityEngine;

public class GasAnim : MonoBehaviour
{

    public GameObject GasAnim1;

    public void Gas1()
    {
    }
    public void Gas2()
    {
    }
}
