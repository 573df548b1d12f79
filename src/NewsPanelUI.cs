using UnityEngine;

/// <summary>
/// Base of the menu's news panels.
/// </summary>
public class NewsPanelUI : MonoBehaviour
{
	protected virtual void OnStart()
	{
	}

	public virtual void OnHide()
	{
	}

	public virtual void OnShow()
	{
	}

	public virtual void OnDestroy()
	{
	}

	protected void notifyStateChange()
	{
	}
}
