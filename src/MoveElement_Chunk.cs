using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
    public class MoveElement_Chunk : MonoBehaviour
    {
        private void FixedUpdate()
        {
            // Moves by speed times the 0.02 s step, so at speed 0 the chunk stands still.
            transform.position += GameManager.moveVector * GameManager.get.speed * Time.deltaTime;

            // passed the player: GameManager puts a new chunk behind the last
            if (transform.position.x >= GameManager.chunkSize)
            {
                GameManager.get.DestroyChunk(this);
            }
        }
    }
}
