using UnityEngine;


/// <summary>
/// Social panel UI.
/// </summary>
public class SocialPanelUI : NewsPanelUI
{
    public FBPanelUI FBPanel;

	protected override void OnStart ()
	{
        if (FBPanel) FBPanel.OnEnabled += OnDHFacebookEnabled;
	}

    /// <summary>
    /// Mirrors the Facebook panel's enabled state on this panel, then reports the change.
    /// </summary>
    void OnDHFacebookEnabled(bool obj)
    {
        gameObject.SetActive(obj);
        notifyStateChange();
    }

    /// <summary>
    /// Called when the panel is hidden.
    /// </summary>
    public override void OnHide ()
    {
    }
	
	/// <summary>
	/// Called when the panel is shown.
	/// </summary>
	public override void OnShow ()
	{
	}


    public override void OnDestroy()
    {
        base.OnDestroy();
        // Unsubscribe so the Facebook panel stops calling this destroyed panel.
        if (FBPanel) FBPanel.OnEnabled -= OnDHFacebookEnabled;
    }
}
