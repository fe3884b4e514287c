/*
 * While a button is held, turns model about its local y axis. The left handler gives positive
 * speed and the right handler negative speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonRotate : MonoBehaviour {

    public Transform model;
    private bool buttonDown = false;
    private float rps;
    public float rotationsPerSecond = 0.1f;


    public void toggleButtonEsquerda(bool tof)
    {
        buttonDown = tof;
        rps = rotationsPerSecond;
    }
   
    public void toggleButtonDireita(bool tof)
    {
        buttonDown = tof;
        rps = -rotationsPerSecond;
    }

    void Update()
    {
        if (buttonDown)
        {
            Vector3 moveVector = model.localEulerAngles;
            // Speed is in turns per second: at 0.1 and 60 fps, each frame adds 0.1 × 360 / 60 =
            // 0.6 degrees.
            moveVector.y += (rps * 360 * Time.deltaTime);
            model.localEulerAngles = moveVector;
        }
    }


}
