/*
 * Copies the Animator controller of the character whose index is saved by StartManager onto this
 * object's Animator at start. An unset index selects the first entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class SwitchPlayer : MonoBehaviour
{
    [Header("人物相关")]
    public List<GameObject> players;

    private Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
        int index = StartManager.GetPlayerIndex();
        var playerAnimator=players[index].GetComponent<Animator>();

        animator.runtimeAnimatorController = playerAnimator.runtimeAnimatorController;
    }

    void Update()
    {
        
    }
}
