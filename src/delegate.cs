/*
 * Declares two delegate types, AttackDelegate and JumpDelegate, each taking no arguments and
 * returning nothing.
 */
using UnityEngine;

public delegate void AttackDelegate();
public delegate void JumpDelegate();
