// Stand-in for the leaderboard service: no player is signed in.
using UnityEngine;

public class KTGameCenter : MonoBehaviour
{
    public void ShowLeaderboard()
    {
        Debug.Log("Leaderboard: no player is signed in");
    }
}
