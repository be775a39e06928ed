/*
 * Turns three on-screen Joystick tap areas into player movement through the player's
 * playerMoveActions. Jump fires on every frame the jump area is held and canJump allows. Left and
 * right react only when they change: are_running_left and are_running_right remember the last
 * state, so startLeft or startRight is sent once on press and endLeft or endRight once on release.
 */
using System;
using UnityEngine;

[Serializable]
public class controlTap : MonoBehaviour
{
    public GameObject left;
    public GameObject right;
    public GameObject jump;
    public GameObject player;
    Joystick joystickLeft;
    Joystick joystickRight;
    Joystick joystickJump;
    bool are_running_left;
    bool are_running_right;

    public virtual void Start()
    {
        joystickLeft = left.GetComponent("Joystick") as Joystick;
        joystickRight = right.GetComponent("Joystick") as Joystick;
        joystickJump = jump.GetComponent("Joystick") as Joystick;
        are_running_left = false;
        are_running_right = false;
    }

    public virtual void Update()
    {
        var running_left = (joystickLeft.tapCount > 0);
        var running_right = (joystickRight.tapCount > 0);
        var jumping = (joystickJump.tapCount > 0);

        Debug.Log("pulsa_izquierda " + running_left);

        // Taps are sampled before this check, but nothing reaches the player while it or its
        // playerMoveActions is missing.
        if (!player) return;
        var pma = player.GetComponent("playerMoveActions") as playerMoveActions;
        if (!pma) return;

        if (jumping && pma.canJump())
        {
            pma.jump();
        }

        if (running_left)
        {
            // Only the change from released to pressed calls startLeft, so holding the area does
            // not repeat it.
            if (!are_running_left)
            {
                are_running_left = true;
                pma.startLeft();
            }
        }
        else
        {
            if (are_running_left)
            {
                are_running_left = false;
                pma.endLeft();
            }
        }

        if (running_right)
        {
            if (!are_running_right)
            {
                are_running_right = true;
                pma.startRight();
            }
        }
        else
        {
            if (are_running_right)
            {
                are_running_right = false;
                pma.endRight();
            }
        }
    }
}
