/*
 * Moves this object along its local forward axis at a speed set from a UI slider, and can ease
 * that slider back to its midpoint. MineCartStart turns the slider position into a signed speed
 * factor that Update applies every frame. StopCart starts a coroutine that steps the slider toward
 * 0.5, but currentSpeed changes only when MineCartStart runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TrainSpeedController : MonoBehaviour
{

    private bool moveForward;
    private bool moveBackward;
    private float currentSpeed;
    public Slider slider;
    public float maxSpeed=20;

    // Use this for initialization
    void Start()
    {
        GetComponent<hoMove>().ChangeSpeed(0f);

        
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.Translate(maxSpeed * currentSpeed * Vector3.forward * Time.deltaTime, Space.Self);

        
    }

    public void MineCartStart()
    {

        // With the slider at 0.5 this gives 0, at 1 it gives 1 and at 0 it gives -1; at 0.75 it
        // gives 0.5, so the object moves at 0.5 * maxSpeed units per second.
        currentSpeed = ( (slider.value / 0.5f) - 1);
        Debug.Log("sllider value : "+currentSpeed);
      
     
        
       


    }

    public void StopCart()
    {
        Debug.Log("stop");
        StartCoroutine(SlowStop());

    }

    IEnumerator SlowStop()
    {
        Debug.Log("rounded value : "+Mathf.Round(slider.value*10)/10);

        yield return new WaitForSeconds(.25f);
      
        if (slider.value > 0.5)
        {
            slider.value = slider.value - 0.05f;

        }

        else
        {
            slider.value = slider.value + 0.05f;
        }

        // Rounding to one decimal ends the loop once the 0.05 steps land near 0.5, then the value
        // is snapped to exactly 0.5.
        if (Mathf.Round(slider.value*10)/10 != 0.5f)
        {
            StartCoroutine(SlowStop());
          
           
        }

        else
        {
            slider.value = 0.5f;
            StopAllCoroutines();
        }


    }

    




}
