namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Names the two tweak modes for an effect: basic and complex.
	/// </summary>
	public enum TweakMode34	{
		Basic = 0,
		Complex = 1,
	}
}
