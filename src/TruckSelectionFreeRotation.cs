using UnityEngine;

public class TruckSelectionFreeRotation : MonoBehaviour
{

    public int bikerotationspeed = 10;
    public GameObject truck1;
    public GameObject truck2;
    public GameObject truck3;
    public GameObject truck4;

    int truckIndex = 0;
    // Use this for initialization
    void Start()
    {
        // The stand starts at truckIndex 0 with truck1 shown, so the saved choice starts as truck 1
        // to match.
        PlayerPrefs.SetInt("Truck", 1);
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per second about Y, independent of frame rate; 10 gives a full turn in 36 s.
        transform.Rotate(new Vector3(0, bikerotationspeed * Time.deltaTime, 0));

    }

    void OnCollisionEnter(Collision coll)
    {

        Debug.Log("game object tag : " + coll.gameObject.tag);
        if (coll.gameObject.tag == "Trucks")
        {
            coll.gameObject.transform.parent = transform;
        }
    }

    public void changeTruck()
    {
        Debug.Log("truckSelectionCount : "+TruckSelection.count);

        // If neither flag is set, truckIndex is unchanged and the current truck is shown again.
        if (TruckSelection.nextclick)
        {
            // Wraps 3 to 0 and 0 to 3, keeping truckIndex in 0..3.
            if (truckIndex == 3)
            {
                truckIndex = 0;
            }

            else
            {
                truckIndex++;
            }
        }

        else if (TruckSelection.prevclick)
        {
            if (truckIndex == 0)
            {
                truckIndex = 3;
            }
            else
            {
                truckIndex--;
            }
        }

        // truckIndex 0..3 saves "Truck" 1..4, and exactly one of the four trucks stays active.
        if (truckIndex == 0)
        {
            PlayerPrefs.SetInt("Truck",1);
            truck1.SetActive(true);

            truck2.SetActive(false);
            truck3.SetActive(false);
            truck4.SetActive(false);


        }


        else if (truckIndex == 1)
        {
            PlayerPrefs.SetInt("Truck", 2);
            truck1.SetActive(false);
            truck2.SetActive(true);
            truck3.SetActive(false);
            truck4.SetActive(false);
        }

        else if (truckIndex == 2)
        {
            PlayerPrefs.SetInt("Truck", 3);
            truck1.SetActive(false);

            truck2.SetActive(false);
            truck3.SetActive(true);
            truck4.SetActive(false);


        }

        else if (truckIndex == 3)
        {
            PlayerPrefs.SetInt("Truck", 4);
            truck1.SetActive(false);

            truck2.SetActive(false);
            truck3.SetActive(false);
            truck4.SetActive(true);
        }
    }
}
