/*
 * Declares an empty MonoBehaviour; attaching it adds no behaviour.
 */
using UnityEngine;

namespace GameLogic
{
    public class My_Leaderboard_iOS : MonoBehaviour 
    {
    }
}
