using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
    public class UIController : MonoBehaviour
    {
        // Set in the scene; while true, GameManager raises the speed every lastime seconds.
        public bool isSpeedIncreased;
    }
}
