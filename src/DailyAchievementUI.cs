/*
 * Opens and closes the achievements panel, hiding its button while the panel is open and setting
 * DeadHunter's global window-open flag to match.
 */
using UnityEngine;

public class DailyAchievementUI : MonoBehaviour {

    [SerializeField] private GameObject achPanel;

    [SerializeField] private GameObject achBtn;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OpenAchievementsPanel()
    {
        // If achPanel is not assigned, nothing happens and the flag stays as it was.
        if (achPanel)
        {
            achPanel.SetActive(true);

            if (achBtn)
                achBtn.SetActive(false);
            
            DeadHunter.is_ui_window_opened = true;
        }
    }

    public void CloseAchievementsPanel()
    {
        if (achPanel)
        {
            achPanel.SetActive(false);

            if (achBtn)
                achBtn.SetActive(true);

            DeadHunter.is_ui_window_opened = false;
        }
    }
}
