namespace BeautifyEffect {
    /// <summary>
    /// Explicit values; Disabled is zero and the default, and Custom at 999 stays apart from graded
    /// presets.
    /// </summary>
    public enum BEAUTIFY_PRESET {

        /// <summary>
        /// No effect
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// Graded presets rise in steps of ten from Soft to Exaggerated.
        /// </summary>
        Soft = 10,
        Medium = 20,
        Strong = 30,
        Exaggerated = 40,
        /// <summary>
        /// Manual preset
        /// </summary>
        Custom = 999

    }

    /// <summary>
    /// Postfx quality
    /// </summary>
    public enum BEAUTIFY_QUALITY {

        /// <summary>
        /// Desktop quality
        /// </summary>
        Desktop = 0,
        /// <summary>
        /// Mobile quality 
        /// </summary>
        Mobile = 1

    }
}
