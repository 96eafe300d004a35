/*
 * Soldier sprite that keeps all Sprite_Solider behaviour, only forwarding Awake.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using Encounter;


public class Sprite_SPE : Sprite_Solider
{
    protected override void Awake()
    {
        base.Awake();
    }
}
