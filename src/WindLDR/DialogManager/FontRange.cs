namespace WindLDR.DialogManager
{
    /// <summary>
    /// Byte values bounding the lead and trail bytes of the double-byte character sets that
    /// WNVHelperFunction checks text against; each constant is its own number.
    /// </summary>
    public static class FontRange
    {
        public const byte NO_0 = 0;
        public const byte NO_31 = 31;
        public const byte NO_32 = 32;
        public const byte NO_64 = 64;
        public const byte NO_126 = 126;
        public const byte NO_127 = 127;
        public const byte NO_128 = 128;
        public const byte NO_129 = 129;
        public const byte NO_131 = 131;
        public const byte NO_136 = 136;
        public const byte NO_138 = 138;
        public const byte NO_140 = 140;
        public const byte NO_144 = 144;
        public const byte NO_152 = 152;
        public const byte NO_154 = 154;
        public const byte NO_156 = 156;
        public const byte NO_159 = 159;
        public const byte NO_160 = 160;
        public const byte NO_161 = 161;
        public const byte NO_162 = 162;
        public const byte NO_163 = 163;
        public const byte NO_164 = 164;
        public const byte NO_165 = 165;
        public const byte NO_169 = 169;
        public const byte NO_172 = 172;
        public const byte NO_176 = 176;
        public const byte NO_191 = 191;
        public const byte NO_197 = 197;
        public const byte NO_198 = 198;
        public const byte NO_200 = 200;
        public const byte NO_201 = 201;
        public const byte NO_223 = 223;
        public const byte NO_224 = 224;
        public const byte NO_247 = 247;
        public const byte NO_249 = 249;
        public const byte NO_252 = 252;
        public const byte NO_254 = 254;
        public const byte NO_255 = 255;
    }

    /// <summary>
    /// The font size arithmetic of the Windows API that WNVHelperFunction uses, done in managed code.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// GetDeviceCaps index of the vertical pixels per logical inch.
        /// </summary>
        public const int LOGPIXELSY = 90;

        /// <summary>
        /// GetDeviceCaps index of the horizontal pixels per logical inch.
        /// </summary>
        public const int LOGPIXELSX = 88;

        /// <summary>
        /// number * numerator / denominator, rounded to the nearest whole number; -1 when the denominator is 0.
        /// </summary>
        public static int MulDiv(int number, int numerator, int denominator)
        {
            if (denominator == 0)
            {
                return -1;
            }
            return (int)System.Math.Round((long)number * numerator / (double)denominator, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Pixels per logical inch of the device context (LOGPIXELSX or LOGPIXELSY); 0 for other indexes.
        /// </summary>
        public static int GetDeviceCaps(System.IntPtr hdc, int index)
        {
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHdc(hdc))
            {
                switch (index)
                {
                    case LOGPIXELSX: return (int)graphics.DpiX;
                    case LOGPIXELSY: return (int)graphics.DpiY;
                    default: return 0;
                }
            }
        }
    }
}
