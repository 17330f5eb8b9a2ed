using System.Runtime.InteropServices;


namespace DirectDrawWrapper
{
    /// <summary>
    /// Alpha blit effects structure. used by BltFast
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDALPHABLTFX 
    { 
        /// <summary>
        /// size of structure
        /// </summary>
        public uint dwSize; 
        /// <summary>
        /// The four explicit alpha scale factors
        /// (0..255) where 255 is opaque and 0 is 
        /// transparent. The explicit scaling factors only
        /// apply if the appropriate flags are provided to the
        /// respective Alpha* method:
        /// 
        /// DDABLT_SRCALPHASCALEOVERRIDE 
        /// DDABLT_DESTALPHASCALEOVERRIDE 
        /// 
        /// if no override flags are provided to the respective
        /// methods then the explicit scale factors are added
        /// to the per surface pixel alpha scale factors.
        /// 
        /// This capability is optional
        /// </summary>
        public DDARGB ddargbScaleFactors; 
        /// <summary>
        /// Constant to be used as source alpha
        /// value if DDABLT_CONSTOVERRIDE flag is set
        /// </summary>
        public uint dwFillColor; 
    }

} // DirectDrawWrapper
