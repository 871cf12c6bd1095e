/*
 * Pauses time and shows the current level's mission briefing; the two buttons hide or reopen it
 * and resume or pause time.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionUI : MonoBehaviour {

    public Text txtMission;
    public GameObject panelMission;
    public string [] missions;

	void Start () {
        Time.timeScale = 0;
        panelMission.SetActive(true);
        // Level counts from 1, so level 1 reads missions[0].
        txtMission.text = missions[Preferences.Instance.Level-1];
    }

    public void btnCloseBriefing()
    {
        Time.timeScale = 1;
        panelMission.SetActive(false);

    }

    public void btnOpenBriefing()
    {
        Time.timeScale = 0;
        panelMission.SetActive(true);
    }
}
