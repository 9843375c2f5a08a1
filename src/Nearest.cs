/*
 * Tracks the distance from this object to four scene objects named Near1 to Near4. The results go
 * into static fields that other scripts can read without a reference. Distances are taken once in
 * Start and refreshed each frame.
 */
using UnityEngine; 
 
public class Nearest : MonoBehaviour 
{ 
    private GameObject wp1; 
    private GameObject wp2; 
    private GameObject wp3; 
    private GameObject wp4;
 
    /// <summary>
    /// Static, so every Nearest instance writes the same four values, and the instance updated last
    /// in a frame wins.
    /// </summary>
    public static float dis1; 
    public static float dis2; 
    public static float dis3; 
    public static float dis4; 
     
    void Start()
    { 
        // GameObject.Find sees only active objects, so all four must exist and be active when
        // Start runs.
        wp1 = GameObject.Find("Near1"); 
        wp2 = GameObject.Find("Near2"); 
        wp3 = GameObject.Find("Near3"); 
        wp4 = GameObject.Find("Near4"); 
         
        dis1 = Vector3.Distance(transform.position, wp1.transform.position); 
        dis2 = Vector3.Distance(transform.position, wp2.transform.position); 
        dis3 = Vector3.Distance(transform.position, wp3.transform.position); 
        dis4 = Vector3.Distance(transform.position, wp4.transform.position);
    } 
 
    void Update () 
    {
        dis1 = Vector3.Distance(transform.position, wp1.transform.position); 
        dis2 = Vector3.Distance(transform.position, wp2.transform.position); 
        dis3 = Vector3.Distance(transform.position, wp3.transform.position); 
        dis4 = Vector3.Distance(transform.position, wp4.transform.position); 
    } 
} 
