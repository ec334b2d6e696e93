/*
 * Reads the stored gem count from the PlayerPrefs key GemsStore into x on Start and writes it to
 * all three Text fields, which must be set beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VacuumShaders.CurvedWorld
{
    public class Cube_Controller : MonoBehaviour
    {
        // The player's gems, as GameManager's shop writes them.
        public int x;
        public Text Gems;
        public Text Gems2;
        public Text Gems3;

        private void Start()
        {
            x = PlayerPrefs.GetInt("GemsStore");
            Gems.text = x.ToString();
            Gems2.text = x.ToString();
            Gems3.text = x.ToString();
        }
    }
}
