// Stand-in for the phone's vibrator: there is no device here, the vibration is only logged.
using UnityEngine;

public static class Vibration
{
    public static void Vibrate(long milliseconds)
    {
        Debug.Log("Vibrate " + milliseconds + " ms");
    }
}
