/*
 * Each frame, keeps this object pointed at target. While target is within distance, it shows six
 * cloud objects and moves toward target at speed units per second; beyond that distance it hides
 * them and stays put.
 */
using UnityEngine;

public class CloudFollow : MonoBehaviour
{
    public Transform target;
    public GameObject Cloud1;
    public GameObject Cloud2;
    public GameObject Cloud3;
    public GameObject Cloud4;
    public GameObject Cloud5;
    public GameObject Cloud6;
    public float speed = 3;
    public float distance = 30;
    void Update()
    {
        transform.LookAt(target.position);
        // LookAt aims local Z at target. Turning -90 degrees about local Y swings local X onto
        // that line, so the Translate along X below heads toward target.
        transform.Rotate(new Vector3(0, -90, 0), Space.Self);
        if(Vector3.Distance(transform.position, target.position) <= distance)
        {
            Cloud1.SetActive(true);
            Cloud2.SetActive(true);
            Cloud3.SetActive(true);
            Cloud4.SetActive(true);
            Cloud5.SetActive(true);
            Cloud6.SetActive(true);
            transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
        }
        else
        {
            Cloud1.SetActive(false);
            Cloud2.SetActive(false);
            Cloud3.SetActive(false);
            Cloud4.SetActive(false);
            Cloud5.SetActive(false);
            Cloud6.SetActive(false);
        }
    }

}
