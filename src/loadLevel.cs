using UnityEngine;

public class loadLevel : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // The loading scene: switchCar.startGame and the Main Menu buttons set leveltoload before
        // they load it.
        Application.LoadLevel(switchCar.leveltoload);
    }
}
