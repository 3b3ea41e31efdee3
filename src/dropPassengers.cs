/*
 * Drops passengers or cargo at a stop. Entering a turnTrigger picks how many to drop, checkRay
 * sets dropToggle, and Update then spawns one prefab every 1.5 seconds while the train's Car1
 * agent moves at speed 5 or below. Each drop also lowers the train's onBoard count. OnGUI shows
 * progress as dropped over target. A 100-second restore timer later resets the counters for the
 * next stop.
 */
using UnityEngine;

public class dropPassengers : MonoBehaviour {

    public int totalPassengers;
    public bool dropToggle;
    public int randomNum;
    public int numDropped;
    public float dropTimer;
    public GameObject prefabToDrop;
    public GameObject dropPoint;
    public GameObject car;
    public GameObject cart;
    public float restoreTimer;
    public bool toggleRestore;
    int tempRandom;
    public GUIStyle numToDropS;
    public Rect numToDropR;
    public bool passenger;
    public GameObject passengerdropSprite;
    public UILabel passengerdropLabel;
    /// <summary>
    /// This is the reference resolution: OnGUI scales its matrix by screen size over these values,
    /// so a 2560x1600 screen gives a scale of 2.
    /// </summary>
    float native_width = 1280F; //Gui max print is 1280F width 800F height
    float native_height = 800F;
    // Use this for initialization
    void Start () 
    {
        NGUITools.SetActive(passengerdropSprite, false);
        if (Application.loadedLevelName == "Track1")
        {
            passenger = true;
        }
        else
        {
            passenger = false;
        }
        toggleRestore = false;
        restoreTimer = 100;
        numDropped = 0;
        dropTimer = 1.5f;
        dropToggle = false;
        car = GameObject.FindGameObjectWithTag("Train");
        cart = car.transform.FindChild("Car1").gameObject;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "turnTrigger")
        {
            totalPassengers = col.gameObject.transform.parent.GetComponent<Passengers>().onBoard;
            if (totalPassengers > 0)
            {
                // Range's int upper bound is exclusive, so with 3 on board this picks 1, 2 or 3.
                randomNum = Random.Range(1, totalPassengers+1);
                // The label keeps this copy as its target, because randomNum is counted down as
                // drops happen.
                tempRandom = randomNum;
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "turnTrigger")
            toggleRestore = true; 
    }

    void OnGUI()
    {
        float rx = Screen.width / native_width;  //MAx print area set with manual setting (1280w - 800h)
        float ry = Screen.height / native_height;

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        if (randomNum >= 0 && dropToggle) // if player enters on/off trigger
        {
            if (passenger)
            {
                NGUITools.SetActive(passengerdropSprite, true);
                passengerdropLabel.text = "Passengers dropped: " + numDropped + " / " + tempRandom;
            }
            else
            {
                NGUITools.SetActive(passengerdropSprite, true);
                passengerdropLabel.text = "Cargo Boxes delivered: " + numDropped + " / " + tempRandom;
            }

            
        }
      
    }

    // Update is called once per frame
    void Update () {
        car = GameObject.FindGameObjectWithTag("Train");
        cart = car.transform.FindChild("Car1").gameObject;

        if (numDropped <= totalPassengers && dropToggle && randomNum >= 0 && cart.GetComponent<NavMeshAgent>().speed <= 5)
        {
            // Each time the 1.5-second timer expires, one passenger is spawned. Once randomNum is
            // used up, the next expiry clears dropToggle and drops stop. For example, a target of
            // 2 drops at 1.5 s and 3 s, then stops at 4.5 s.
            dropTimer -= Time.deltaTime;
            if (dropTimer <= 0)
            {
                if(randomNum > 0)
                {
                    Object.Instantiate(prefabToDrop, dropPoint.transform.position, dropPoint.transform.rotation);
                    numDropped++;
                    randomNum--;
                    car.GetComponent<Passengers>().onBoard--;
                    dropTimer = 1.5f;
                    toggleRestore = true;
                }
                else
                {
                    dropToggle = false;
                }
            }
        }

        if(toggleRestore)
        {
            // The countdown is not reset when toggleRestore is set again, so it runs 100 seconds
            // from the first drop or trigger exit.
            restoreTimer -= Time.deltaTime;

            if(restoreTimer <= 0)
            {
                numDropped = 0;
                dropTimer = 1.5f;
                dropToggle = false;
                restoreTimer = 100;
                toggleRestore = false;
            }
        }
    }
}
