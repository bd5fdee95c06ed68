/*
 * Holds empty init, load and Unity lifecycle hooks; GameUpdater calls its OnGameLoaded after a
 * game is loaded.
 */
using UnityEngine;

namespace GameLogic
{
    public class InGame_RankManager : MonoBehaviour
    {
        public void OnGameInit()
        {
        }

        public void OnGameLoaded()
        {
        }


        private void Awake()
        {

        }

        private void Start()
        {

        }

        private void Update()
        {

        }
    }
}
