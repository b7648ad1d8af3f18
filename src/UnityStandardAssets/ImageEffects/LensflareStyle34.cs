/*
 * Names the lens flare styles: ghosting, anamorphic and combined.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum LensflareStyle34
    {
        Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}
}
