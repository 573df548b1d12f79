using UnityEngine;
using System;

/// <summary>
/// Base of the menu's news panels: Start runs the panel's OnStart, and whoever listens hears of
/// its state changes.
/// </summary>
public class NewsPanelUI : MonoBehaviour
{
	public event Action<NewsPanelUI> OnStateChange;

	void Start()
	{
		OnStart();
	}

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
		if (OnStateChange != null)
		{
			OnStateChange(this);
		}
	}
}
