/*
 * Reads four on-screen Joystick areas each frame (left, right and two jump areas) and drives the
 * player's playerMoveActions. Walking reacts only when it changes: caminaHaciaIzquierda and
 * caminaHaciaDerecha hold the last state, so startLeft or startRight fires once on press and
 * endLeft or endRight once on release. Either jump area calls jump on any frame it is held and
 * canJump allows.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerTouchController : MonoBehaviour
{
    public GameObject touchLeft;
    public GameObject touchRight;
    public GameObject jumpLeft;
    public GameObject JumpRight;
    public GameObject player;
    public bool caminaHaciaIzquierda;
    public bool caminaHaciaDerecha;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var left = touchLeft.GetComponent<Joystick>().tapCount > 0;
        var right = touchRight.GetComponent<Joystick>().tapCount > 0;
        var jumpL = jumpLeft.GetComponent<Joystick>().tapCount > 0;
        var jumpR = JumpRight.GetComponent<Joystick>().tapCount > 0;

        // This is looked up by name every frame, and without playerMoveActions nothing is sent
        // this frame, not even the end of a walk already started.
        var playerActions = player.GetComponent("playerMoveActions");
        if (playerActions)
        {
            var pma = playerActions as playerMoveActions;
            if (left && !caminaHaciaIzquierda)
            {
                caminaHaciaIzquierda = true;
                pma.startLeft();
            }

            if (caminaHaciaIzquierda && !left)
            {
                pma.endLeft();
                caminaHaciaIzquierda = false;
            }

            if (right && !caminaHaciaDerecha)
            {
                caminaHaciaDerecha = true;
                pma.startRight();
            }

            if (caminaHaciaDerecha && !right)
            {
                pma.endRight();
                caminaHaciaDerecha = false;
            }

            if ((jumpL || jumpR) && pma.canJump())
            {
                pma.jump();
            }
        }
    }
}
