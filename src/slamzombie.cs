using UnityEngine;

/// <summary>
/// Enemy that walks, probes and strikes as demonhand does, with its own saved power and health.
/// </summary>
public class slamzombie : demonhand {
	protected override string powKey => "powbodyslamzombie";
	protected override string hpKey => "hpsbodyslamzombie";
}
