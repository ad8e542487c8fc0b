using UnityEngine;

/// <summary>
/// Enemy that walks, probes and strikes as demonhand does, with its own saved power and health.
/// </summary>
public class epiczombie : demonhand {
	protected override string powKey => "powepiczombie";
	protected override string hpKey => "hpepiczombie";
}
