using System;

// The heli enemy spawner of HeliScriptInvoke: heli2enemiesinstantiation does that work.
[Serializable]
public class HeliEnemyInstantiate : heli2enemiesinstantiation
{
}
