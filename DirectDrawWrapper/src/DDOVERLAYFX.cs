using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// Extra overlay structure for UpdateOverlayFX
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDOVERLAYFX
    {
        /// <summary>
        /// size of structure
        /// </summary>
        public uint dwSize; 
        /// <summary>
        /// Constant AlphaBitDepth
        /// </summary>
        public uint dwAlphaConstBitDepth; 
        /// <summary>
        /// AlphaConstant value to use in the blend; 
        /// destination-source is assumed. 
        /// </summary>
        public uint dwAlphaConst; 
        /// <summary>
        /// Color space for destination colorkey 
        /// </summary>
        public DDCOLORKEY dckDestColorkey; 
        /// <summary>
        /// Color space for source colorkey 
        /// </summary>
        public DDCOLORKEY dckSrcColorkey; 
    }
}
