/*
 * Turns drag gestures into yaw of the menu avatar: during a drag the pawn turns directly by each
 * horizontal delta, and a long enough release becomes a spin impulse. A drag counts only if it
 * started inside DragArea, and valid carries that across gesture events. All input is ignored
 * while a UI window is open.
 */
using UnityEngine;

using System;

public class MainMenuGirlController : MonoBehaviour
{
	[SerializeField]
    private DragRecognizer				recognizer				= null;

	public Collider						DragArea;

    [SerializeField]
    private MainMenuAvatar              pawn                    = null;

    private bool valid = false;

    public float MAX_ROTATION_ANGLE = 100;
    public float MIN_DRAG_MOVE = 10;

    // Use this for initialization
    void Start ()
    {
		if (recognizer)
		{
        // Unsubscribed in OnDestroy.
        recognizer.OnGesture += OnDrag;
        FingerGestures.Register(recognizer);
    }
    }

	void OnEnable()
	{
		Debug.Log ("+++ MainMenuGirlController.OnEnable\nlast map unlocked == "
			+ SaveLoadData.loadInt ("last_map_unblocked", 1));
		AdTool.Instance.showFullScreenAdDelay (AdTool.AdShowType.FullAdMain, 0.3f);
		AdTool.Instance.setPageTimerStart ();
	}



    private void OnDrag(DragGesture drag)
    {
	if (!DeadHunter.is_ui_window_opened)
	{        if (drag.State == GestureRecognitionState.Ended)
        {
			if (valid)
			{
                // A release of at least MIN_DRAG_MOVE becomes a speed: delta 12 with
                // fixedDeltaTime 0.02 gives -600, which the avatar clamps to its maximum.
                if (Mathf.Abs(drag.DeltaMove.x) >= MIN_DRAG_MOVE)
                    pawn.AddAngularImpulse(-drag.DeltaMove.x / Time.fixedDeltaTime);
            }
			valid = false;
            return;
        }

        if (drag.State == GestureRecognitionState.Failed)
        {
			valid = false;
            return;
        }

        if (drag.State == GestureRecognitionState.Started)
        {
			// Only x and y are tested, because z is replaced by the area's own depth.
			Vector3 touchpos = Camera.main.ScreenToWorldPoint(new Vector3(drag.StartPosition.x, drag.StartPosition.y, 0));
				if (DragArea && DragArea.bounds.Contains(new Vector3(touchpos.x, touchpos.y, DragArea.transform.position.z)))
					valid = true;
				else
					valid = false;
        }

        if (valid)
        {
            // Stops any running spin so it doesn't add to the manual rotation.
            pawn.ClearVelocity();
                pawn.transform.Rotate(0, Mathf.Clamp(-drag.DeltaMove.x, -MAX_ROTATION_ANGLE, MAX_ROTATION_ANGLE), 0);
        }
    }
	}

    void OnDestroy()
    {
        if (recognizer)
            recognizer.OnGesture -= OnDrag;
    }

}
