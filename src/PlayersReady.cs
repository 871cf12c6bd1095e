using UnityEngine;

public class PlayersReady : MonoBehaviour
{
    // Moves the player chosen before play to Pos and shows it.
    public void startPlayer(Vector3 Pos)
    {
        Transform player = transform.GetChild(PlayerPrefs.GetInt("player"));
        player.position = Pos;
        player.gameObject.SetActive(true);
    }
}
