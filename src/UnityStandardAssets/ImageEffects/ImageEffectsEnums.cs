/*
 * Option enums for image effects: the anti-aliasing algorithm, bloom blend and HDR mode,
 * lens-flare style, and basic or complex tweaking.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA
    }

    public enum BloomScreenBlendMode
    {
        Screen,
        Add
    }

    public enum HDRBloomMode
    {
        /// <summary>
        /// Auto, On and Off choose whether HDR bloom is decided automatically or forced on or off.
        /// </summary>
        Auto,
        On,
        Off
    }

    public enum LensflareStyle34
    {
        Ghosting,
        Anamorphic,
        Combined
    }

    public enum TweakMode34
    {
        Basic,
        Complex
    }
}
