/*
 * Exposes a GasAnim1 reference and two public methods, Gas1 and Gas2, with empty bodies.
 */
using UnityEngine;

public class BrakeAnim : MonoBehaviour
{
    public GameObject GasAnim1;
    
    public void Gas1()
    {
       
    }
    public void Gas2()
    {
       
    }
}
