/*
 * Spins the avatar's model around its vertical axis at a speed that decays to zero. Each impulse
 * restarts a single decay coroutine from the clamped total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenuAvatar : MonoBehaviour
{
    private float currentAngular = 0;

    public GameObject Model;
    public Animator Anim;

    public float MAX_ANGULAR_VELOCITY = 40;
    public float ANGULAR_DRAG = 10;

    void Start ()
    {

    }

    public void AddAngularImpulse(float impulse)
    {
        // Impulses add to any spin still running, so repeated flicks build up to at most
        // ±MAX_ANGULAR_VELOCITY.
        currentAngular = Mathf.Clamp(currentAngular + impulse, -MAX_ANGULAR_VELOCITY, MAX_ANGULAR_VELOCITY);

        // Stopping the previous decay first keeps one coroutine writing currentAngular.
        StopAllCoroutines();
        StartCoroutine(rotateAvatar(currentAngular, ANGULAR_DRAG));
    }

    public void ClearVelocity()
    {
        StopAllCoroutines();
        currentAngular = 0;
    }

    private IEnumerator rotateAvatar(float angular, float drag)
    {
        // The decay lasts |angular|/drag seconds: 40 with drag 10 gives 4 s, with speed falling
        // linearly to 0.
        float time = Mathf.Abs(angular / drag);
        float lerp = time;
        currentAngular = angular;

        while (lerp > 0)
        {
            Model.transform.Rotate(0, currentAngular * Time.deltaTime, 0);
            lerp -= Time.deltaTime;
            currentAngular = Mathf.Lerp(angular, 0, 1 - Mathf.Clamp01(lerp / time));

            yield return 0;
        }

        currentAngular = 0;
    }


}
