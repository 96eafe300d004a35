/*
 * Soldier sprite that keeps all Sprite_Solider behaviour, only forwarding Awake.
 */
using UnityEngine;
using Encounter;

public class Sprite_FOT : Sprite_Solider
{
    protected override void Awake()
    {
        base.Awake();
    }
}
